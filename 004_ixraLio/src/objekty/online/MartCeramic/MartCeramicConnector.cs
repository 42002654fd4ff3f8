/*
 * Parses the file string itself as JSON into Rootobject via JsonConvert and returns products as a
 * list, or an empty list when root or products is null.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.MartCeramic.ProduktyJSON;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.MartCeramic
{
    public class MartCeramicConnector
    {
        public List<Product> PrzetworzProduktyJSON(string file)
        {
            Rootobject root;
            root = JsonConvert.DeserializeObject<Rootobject>(file);

            if (root != null && root.products !=null)
            {
                return root.products.ToList();
            }
            else
            {
                return new List<Product>();
            }
        }
    }
}
