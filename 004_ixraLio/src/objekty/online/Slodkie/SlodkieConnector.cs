using System.Collections.Generic;
using System.Linq;
using ixraLio.objekty.online.Slodkie.ProduktyJSON;
using Newtonsoft.Json;

namespace ixraLio.objekty.online.Slodkie
{
    class SlodkieConnector
    {
        /// <summary>
        /// The argument is the JSON text itself, not a path. Null input or a missing "data" gives
        /// an empty list.
        /// </summary>
        public List<Product> PrzetworzProduktyJSON(string file)
        {
            Rootobject slodkie = JsonConvert.DeserializeObject<Rootobject>(file);

            if (slodkie == null || slodkie.data == null)
            {
                return new List<Product>();
            }

            return slodkie.data.ToList();
        }
    }
}
