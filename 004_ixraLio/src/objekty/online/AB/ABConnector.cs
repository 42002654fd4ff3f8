/*
 * Reads two kinds of product feed files from disk by deserializing each whole XML document with
 * XmlSerializer and returning its products as a list. Both methods follow the same steps and
 * differ only in the root type they map.
 */
using System.Collections.Generic;

namespace ixraLio.objekty.online.AB
{
    class ABConnector
    {

        public List<objekty.online.AB.Large.gatewayProduct> PrzetworzProduktyDuzy(string _file)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(objekty.online.AB.Large.gateway));

            List<objekty.online.AB.Large.gatewayProduct> wynik = new List<objekty.online.AB.Large.gatewayProduct>();

            // FileMode.Open throws if the file does not exist, and neither this nor a malformed
            // document is caught here, so both exceptions reach the caller.
            using (System.IO.FileStream fs = new System.IO.FileStream(_file, System.IO.FileMode.Open))
            {
                var p = (objekty.online.AB.Large.gateway)serializer.Deserialize(fs);
                // AddRange throws ArgumentNullException if the document produced a null products
                // array.
                wynik.AddRange(p.products);
            }

            return wynik;
        }

        public List<objekty.online.AB.PricesStocks.gatewayProduct> PrzetworzCenyStanyMaly(string _file)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(objekty.online.AB.PricesStocks.gateway));

            List<objekty.online.AB.PricesStocks.gatewayProduct> wynik = new List<objekty.online.AB.PricesStocks.gatewayProduct>();

            using (System.IO.FileStream fs = new System.IO.FileStream(_file, System.IO.FileMode.Open))
            {
                var p = (objekty.online.AB.PricesStocks.gateway)serializer.Deserialize(fs);
                wynik.AddRange(p.products);
            }

            return wynik;
        }
    }

    class Category
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
