/*
 * Parses JSON text holding a top-level array into typed lists, product records through
 * PrzetworzJSONXML and stock records through PrzetworzStanyJSONXML. The argument is JSON content,
 * not a file path. Malformed text makes Json.NET throw, and the JSON literal null yields null.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.objekty.online.WeldaLio
{
    class WeldaLioConnector
    {
        public List<ProduktyJSON.Class1> PrzetworzJSONXML(string file)
        {
            var result = JsonConvert.DeserializeObject<List<ProduktyJSON.Class1>>(file);
            return result;
        }

        public List<StanyJSON.Class1> PrzetworzStanyJSONXML(string file)
        {
            var result = JsonConvert.DeserializeObject<List<StanyJSON.Class1>>(file);
            return result;
        }
    }
}
