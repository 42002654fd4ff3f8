using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Reflection;

namespace wapro2sklep.tests.Objekty
{
    /// <summary>
    /// Points an appSettings key of the running configuration (the addresses of the web-service
    /// clients in stubs/) at a test's server, as the program's settings file would, in memory, and
    /// takes it out again on Dispose. Tests using it share one collection, so they run one at a time.
    /// </summary>
    public sealed class AppSetting : IDisposable
    {
        public const string Collection = "appSettings addresses";

        private readonly string key;

        public AppSetting(string key, string value)
        {
            this.key = key;
            Set(key, value);
        }

        public void Dispose() => Set(key, null);

        // Under Mono the web-service clients start System.Web, whose configuration system then takes
        // over ConfigurationManager; it is started first, so that the AppSettings collection changed
        // here is the one the clients read. The collection is kept for the process, read-only.
        private static void Set(string key, string value)
        {
            _ = System.Web.HttpRuntime.AppDomainAppVirtualPath;
            NameValueCollection settings = ConfigurationManager.AppSettings;
            typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(settings, false);
            if (value != null) settings[key] = value; else settings.Remove(key);
        }
    }
}
