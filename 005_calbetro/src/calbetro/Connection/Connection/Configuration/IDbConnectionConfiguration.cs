/*
 * Describes database connection settings as read-write members: a server, two database names, two
 * user-name and password pairs, a Windows authentication flag and IsNavireo.
 */
namespace calbetro.Connection.Connection.Configuration
{
    public interface IDbConnectionConfiguration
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
    }
}
