/*
 * Reads a saved product list JSON file, deserializes it with Newtonsoft.Json into the ProductList
 * root and returns its products_list entries as a List.
 */
using ixraLio.objekty.online.KenoEnergy.ProductList;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.KenoEnergy
{
    class KenoEnergyConnector {

        public List<Products_List> getProductList(string _file) {
            Rootobject obiekt = JsonConvert.DeserializeObject<Rootobject>(System.IO.File.ReadAllText(_file));
            return obiekt.products_list.ToList();
        }
    }
}
