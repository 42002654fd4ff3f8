/*
 * Reads a whole CSV file as text and passes it to TranformtionHelper.CSV, which is set for UTF-8,
 * double quotes, semicolon delimiters and the ItemMap and Item names. The resulting objects are
 * cast to Item, and the cast throws for any element of another type.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Guardo
{
    internal class GuardoConnector
    {
        public List<File.Item> PrzetworzProduktyDuzy(string _file)
        {
            TranformtionHelper.CSV c = new();
            c.DefineRootElement("ItemMap");
            c.DefineItemElement("Item");
            c.DefineEncoding("UTF-8");
            c.DefineQuote('"');
            c.DefineDelimiter(";");
            c.DefineNamespace("ixraLio.objekty.online.Guardo.File");

            return c.GetTransformatedObject(System.IO.File.ReadAllText(_file)).XMLObject.Cast<File.Item>().ToList();
        }
    }
}
