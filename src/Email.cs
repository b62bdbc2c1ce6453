/*
 * Declares Email, a network subclass that passes "Email" to its base constructor.
 */
namespace Renrorio
{
    public class Email : network
    {
        public Email() : base("Email")
        {
        }
    }
}
