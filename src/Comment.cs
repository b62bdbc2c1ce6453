namespace Renrorio
{
    public class Comment
    {
    }
}
