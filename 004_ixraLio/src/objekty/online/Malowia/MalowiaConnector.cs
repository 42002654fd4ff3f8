/*
 * Turns Malowia downloads into objects: the offers XML becomes a list of offersO, and the stock
 * CSV is converted through the CSV transformation helper into Item objects split into chunks of
 * the requested size.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.objekty.online.Malowia.DuzyXML;
using ixraLio.objekty.online.Malowia.StanyCSV;
using ixraLio.Helpers;
using ixraLio.TranformtionHelper;

namespace ixraLio.objekty.online.Malowia
{
    class MalowiaConnector
    {
        public List<offersO> PrzetworzProduktyDuzyXML(string file)
        {
            offers oers = ConversionHelper.XMLToObject<offers>(file);
            List<offersO> duzy = oers.o.ToList();
            return duzy;
        }

        public List<List<Item>> PrzetworzCeny(string _file, int chunk)
        {
            try
            {
                CSV csv = new CSV();
                // These settings name the ItemMap mapping and the Item record type from the
                // StanyCSV namespace, and describe semicolon-delimited fields quoted with double
                // quotes.
                csv.DefineRootElement("ItemMap");
                csv.DefineItemElement("Item");
                csv.DefineEncoding("UTF-8");
                csv.DefineQuote('"');
                csv.DefineDelimiter(";");
                csv.DefineNamespace("ixraLio.objekty.online.Malowia.StanyCSV");

                string csvContent = System.IO.File.ReadAllText(_file);

                TranformtionHelper.ReturnObject CSVProducts = csv.GetTransformatedObject(csvContent);

                IEnumerable<Item> prod = CSVProducts.XMLObject.Cast<Item>().Select(x => x);
                List<Item> products = prod.ToList();

                List<List<Item>> chunkProducts = products.ChunkBy(chunk);
                return chunkProducts;
            }
            catch
            {
                return null;
            }
        }
    }
}
