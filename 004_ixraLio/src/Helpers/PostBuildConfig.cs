using System.Linq;
using System.Xml.Linq;

namespace ixraLio.Helpers
{
    /// <summary>
    /// Reads the settings that a web API app's package carries in its config file
    /// (appSettings), as the installer needs them after unpacking it.
    /// </summary>
    public static class PostBuildConfig
    {
        /// <summary>
        /// The value of key in the config file; the instance's own entry ("key.webId") wins over
        /// the shared one. Null when the file holds neither.
        /// </summary>
        public static string GetConfigValue(string configFile, string key, int webId)
        {
            var settings = XDocument.Load(configFile).Descendants("appSettings").Elements("add").ToList();
            XElement own = settings.FirstOrDefault(x => (string)x.Attribute("key") == key + "." + webId);
            XElement shared = settings.FirstOrDefault(x => (string)x.Attribute("key") == key);
            return (string)(own ?? shared)?.Attribute("value");
        }
    }
}
