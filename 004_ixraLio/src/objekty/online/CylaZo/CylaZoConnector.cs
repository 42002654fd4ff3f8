/*
 * Turns JSON text, such as the files saved by online.GetFileXML and GetFileStanyXML, back into
 * offer lists. The file argument is the JSON content itself, not a path.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.objekty.online.CylaZo
{
    class CylaZoConnector
    {
        public List<DuzyJSON.Class1> PrzetworzDuzyJSON(string file)
        {
            List<DuzyJSON.Class1> returnProducts = JsonConvert.DeserializeObject<List<DuzyJSON.Class1>>(file);
            return returnProducts;
        }

        public List<MalyJSON.Class1> PrzetworzMalyJSON(string file)
        {
            List<MalyJSON.Class1> returnProducts = JsonConvert.DeserializeObject<List<MalyJSON.Class1>>(file);
            return returnProducts;
        }
    }
}
