/*
 * Turns JSON text into lists of the DTO classes, one method per feed. Each method's argument is
 * the JSON content itself, handed to JsonConvert.DeserializeObject, so the top level must be an
 * array. Json.NET throws on malformed text, and these methods do not catch it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ixraLio.objekty.online.PromoTOPS.ProduktyKategorieJSON;
using ixraLio.objekty.online.PromoTOPS.ProduktyJSON;

namespace ixraLio.objekty.online.PromoTOPS
{
    class PromoTOPSConnector
    {
        public List<ProduktyKategorieJSON.Class1> PrzetworzKategorieJSON(string file)
        {
            return JsonConvert.DeserializeObject<List<ProduktyKategorieJSON.Class1>>(file);
        }
        public List<ProduktyJSON.Class1> PrzetworzJSON(string file)
        {
            return JsonConvert.DeserializeObject<List<ProduktyJSON.Class1>>(file);
        }

        public List<ProduktyCenyJSON.Class1> PrzetworzCenyJSON(string file)
        {
            return JsonConvert.DeserializeObject<List<ProduktyCenyJSON.Class1>>(file);
        }

        public List<ProduktyStanyJSON.Class1> PrzetworzStanyJSON(string file)
        {
            return JsonConvert.DeserializeObject<List<ProduktyStanyJSON.Class1>>(file);
        }
    }
}
