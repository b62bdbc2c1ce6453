namespace Renrorio
{
    // a rung's comment: bComment is set when the rung holds a comment instead of logic
    public class Comment
    {
        public bool bComment = false;
        public string sComment = "";
    }
}
