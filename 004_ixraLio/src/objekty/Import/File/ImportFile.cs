/*
 * Deserializes a JSON array of import templates. Each template describes a file type, a directory
 * filter and column-to-field maps, with defaults for invoice type, currency and payment.
 */
using Newtonsoft.Json;

using System;
using System.Collections.Generic;

namespace ixraLio.objekty.Import.File
{
    public class ImportFile
    {
        public static List<Templates> ReadTemplates(string content)
        {
            try
            {
                // Malformed JSON yields an empty list rather than an exception.
                return Newtonsoft.Json.JsonConvert.DeserializeObject<List<Templates>>(content);
            }
            catch (Exception e)
            {
                return new List<Templates>();
            }
        }
    }

    public class Templates
    {
        public string type { get; set; }
        public string filter_dir { get; set; }
        public string file_type { get; set; }
        /// <summary>
        /// These initializers apply only when the JSON omits the key. Under Newtonsoft's default
        /// settings, an explicit null in the JSON overwrites them.
        /// </summary>
        public string invoice_usertypename { get; set; } = string.Empty;
        public string default_currency { get; set; } = "PLN";
        public string default_payment { get; set; } = "Gotówka";

        public Map[] maps { get; set; }
    }

    public class Map
    {
        public string column { get; set; }
        public string field { get; set; }
        public string convertTo { get; set; } = string.Empty;
        public string format { get; set; } = string.Empty;
    }
}
