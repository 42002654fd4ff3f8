/*
 * Resolves each connection setting from the stored parameters first and the defaults second, and
 * writes changes only to the stored parameters. String getters go through Pick, so a null or empty
 * stored value falls back to the default, and a missing default yields an empty string. Boolean
 * getters do not fall back per value: any non-null parameters object decides, even when its flag
 * is false.
 */
namespace calbetro.Connection.Connection.Configuration
{
    /// <summary>
    /// The connection settings of one program: each value comes from the stored parameters and,
    /// where those hold none, from the program's defaults. Values set here go to the stored
    /// parameters; Save writes them.
    /// </summary>
    public class DbConnectionConfiguration : IDbConnectionConfiguration
    {
        private readonly IDbConnectionConfigurationParameters parameters;
        private readonly IDbConnectionConfigurationParameters defaults;

        public ApplicationParameters Application { get; }

        public DbConnectionConfiguration(IDbConnectionConfigurationParameters parameters, IDbConnectionConfigurationParameters defaults, ApplicationParameters application)
        {
            this.parameters = parameters;
            this.defaults = defaults;
            this.Application = application;
        }

        private static string Pick(string value, string fallback)
        {
            // Pick returns the value when it is non-empty, otherwise the fallback, otherwise an
            // empty string. For example, Pick(null, "srv") gives "srv", Pick("", null) gives "",
            // and Pick("a", "b") gives "a".
            return string.IsNullOrEmpty(value) ? (fallback ?? string.Empty) : value;
        }

        /// <summary>
        /// Setters write straight to parameters and never to defaults, so they need a non-null
        /// parameters object.
        /// </summary>
        public string Server { get => Pick(parameters?.Server, defaults?.Server); set => parameters.Server = value; }
        public string DatabaseName { get => Pick(parameters?.DatabaseName, defaults?.DatabaseName); set => parameters.DatabaseName = value; }
        public string SecondDatabaseName { get => Pick(parameters?.SecondDatabaseName, defaults?.SecondDatabaseName); set => parameters.SecondDatabaseName = value; }
        public string UserName { get => Pick(parameters?.UserName, defaults?.UserName); set => parameters.UserName = value; }
        public string Password { get => Pick(parameters?.Password, defaults?.Password); set => parameters.Password = value; }
        public string AppUserName { get => Pick(parameters?.AppUserName, defaults?.AppUserName); set => parameters.AppUserName = value; }
        public string AppPassword { get => Pick(parameters?.AppPassword, defaults?.AppPassword); set => parameters.AppPassword = value; }
        /// <summary>
        /// With parameters set and its flag false, the result is false even if defaults says true;
        /// defaults is consulted only when parameters is null.
        /// </summary>
        public bool IsWindowsAuthentication { get => parameters != null ? parameters.IsWindowsAuthentication : defaults != null && defaults.IsWindowsAuthentication; set => parameters.IsWindowsAuthentication = value; }
        public bool IsNavireo { get => parameters != null ? parameters.IsNavireo : defaults != null && defaults.IsNavireo; set => parameters.IsNavireo = value; }

        public void Save()
        {
            // Save writes nothing when parameters is null.
            parameters?.Save();
        }
    }
}
