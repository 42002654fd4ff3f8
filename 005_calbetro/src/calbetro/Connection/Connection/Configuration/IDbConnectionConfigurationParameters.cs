/*
 * Lists the same read-write connection members as IDbConnectionConfiguration, without inheriting
 * from it, and adds Save.
 */
namespace calbetro.Connection.Connection.Configuration
{
    public interface IDbConnectionConfigurationParameters
    {
        string Server { get; set; }
        string DatabaseName { get; set; }
        string SecondDatabaseName { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        string AppUserName { get; set; }
        string AppPassword { get; set; }
        bool IsWindowsAuthentication { get; set; }
        bool IsNavireo { get; set; }
        /// <summary>
        /// Save takes no arguments and returns nothing, so it can only work on the values already
        /// set on the implementer.
        /// </summary>
        void Save();
    }
}
