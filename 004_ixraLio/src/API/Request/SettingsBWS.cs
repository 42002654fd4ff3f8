/*
 * Request body for a settings call, carrying a tax ID, two keys, a setting ID, an application and
 * its path, processor and IP address. Unlike the other request classes, its property names start
 * lower-case.
 */
using System.Reflection;

namespace API.Request
{
    [Obfuscation]
    public class SettingsBWS
    {
        public string taxID { get; set; }
        public string key { get; set; }
        public string key2 { get; set; }
        public string settingId { get; set; }
        public string application { get; set; }
        public string applicationPath { get; set; }
        public string processor { get; set; }
        public string addressIP { get; set; }
    }
}
