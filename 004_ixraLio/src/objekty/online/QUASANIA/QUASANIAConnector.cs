/*
 * Converts downloaded product data into lists: JSON offer pages into Datum entries, a JSON array
 * into Class1 entries, and two XML product layouts into their product types through
 * ConversionHelper.XMLToObject. Each method deserializes the whole input at once and copies the
 * resulting array into a new List.
 */
using ixraLio.Helpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.QUASANIA
{
    class QUASANIAConnector
    {
        public List<ProduktyJSON.Datum> PrzetworzJSONXML(string file)
        {
            ProduktyJSON.Rootobject d = JsonConvert.DeserializeObject<ProduktyJSON.Rootobject>(
                       file
                       );
            // The offer reply keeps its items under data; when that field is missing, d.data is
            // null and ToList throws, which GetFile2's outer catch records in errMsg.
            List<ProduktyJSON.Datum> list = d.data.ToList();
            return list;
        }

        public List<Produkty2.Class1> PrzetworzJSONProdukty(string file)
        {
            List<Produkty2.Class1> d = JsonConvert.DeserializeObject<List<Produkty2.Class1>>(
                       file
                       );
      
            return d;
        }
        public List<ProduktyWszystko.productsProduct> PrzetworzWszystko(string file)
        {
            // GetFile passes a temp file path here, and each call handles one feed.
            ProduktyWszystko.products m = ConversionHelper.XMLToObject<ProduktyWszystko.products>(
                   file
                   );
            List<ProduktyWszystko.productsProduct> list= m.product.ToList();
            return list;
        }
        public List<Produkty.ArrayOfProductsProductProductsProduct> PrzetworzProdukty(string file)
        {
            Produkty.ArrayOfProductsProduct m = ConversionHelper.XMLToObject<Produkty.ArrayOfProductsProduct>(
                   file
                   );
            List<Produkty.ArrayOfProductsProductProductsProduct> list= m.Items.ToList();
            return list;
        }
    }
}
