using System.Data.Entity;

namespace wapro2sklep.model
{
    public partial class emow2s : DbContext
    {
        /// <summary>
        /// Opens the database like the one-argument constructor, with commands waiting at most
        /// commandTimeout seconds.
        /// </summary>
        public emow2s(string connectionString, int commandTimeout)
            : this(connectionString)
        {
            this.Database.CommandTimeout = commandTimeout;
        }
    }
}
