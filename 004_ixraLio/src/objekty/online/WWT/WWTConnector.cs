/*
 * Turns raw JSON text from the WWT API into lists of row objects. PrzetworzJSONXML handles the
 * brand list and PrzetworzProduktyJSONXML handles the items of a brand; both deserialize with
 * Newtonsoft.Json into the classes of JSONClass.
 */
using ixraLio.objekty.baza;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.WWT
{
    class WWTConnector
    {
        /// <summary>
        /// Deserializacja JSON ze zdefiniowanych klas do List
        /// </summary>
        /// <param name="file"></param>
        /// <returns>Zwraca listę z przetworzonym JSON</returns>
        public List<Producenci.Row> PrzetworzJSONXML(string file)
        {
            var Produkty = JsonConvert.DeserializeObject<Producenci.Rootobject>(file);
            return Produkty.rows.ToList();
        }

        public List<ProducenciItem.Row> PrzetworzProduktyJSONXML(string file)
        {
            var Produkty = JsonConvert.DeserializeObject<ProducenciItem.Rootobject>(file);
            // A body without a rows key yields an empty list rather than null, so callers can
            // count it or AddRange it directly.
            if (Produkty.rows != null)
            {
                return Produkty.rows.ToList();
            }
            return new List<ProducenciItem.Row>();
        }
    }
}
