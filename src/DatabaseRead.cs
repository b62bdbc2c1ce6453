/*
 * Declares DatabaseRead, a network subclass that passes "Database" to its base constructor.
 */
namespace Renrorio
{
    public class DatabaseRead : network
    {
        public DatabaseRead() : base("Database")
        {
        }
    }
}
