using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Statuses
{
    /// <summary>
    ///  List
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class List
    {
        /// <summary>
        /// One page of statuses, with the same count, pages and page fields as the other list
        /// shapes.
        /// </summary>
        public int count { get; set; }
        public int pages { get; set; }
        public int page { get; set; }
        public Status[] list { get; set; }
    }

    /// <summary>
    ///  Status
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class Status
    {
        public int status_id { get; set; }
        public int active { get; set; }
        /// <summary>
        /// The leading underscore avoids the C# keyword; the attribute maps it to the JSON key
        /// default.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("default")]
        public int _default { get; set; }
        public string color { get; set; }
        public int type { get; set; }
        public int email_change { get; set; }
        public int order { get; set; }
        /// <summary>
        /// The dictionary is keyed by the property names of the translations object, so one status
        /// can carry several languages.
        /// </summary>
        public Dictionary<string, Translations> translations { get; set; }
    }


    /// <summary>
    ///  Translations
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class Translations
    {
        public string trans_id { get; set; }
        public string status_id { get; set; }
        public string name { get; set; }
        public string lang_id { get; set; }
        public string message { get; set; }
        public string message_html { get; set; }
    }
}
