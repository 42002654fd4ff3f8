using ixraLio.Helpers;
using ixraLio.objekty.online.GranitParts.AttributesCSV;
using ixraLio.objekty.online.GranitParts.DuzyCSV;
using ixraLio.TranformtionHelper;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Services;

namespace ixraLio.objekty.online.GranitParts
{
    /// <summary>
    /// Turns the CSV and XML files produced by the online class into typed item lists.
    /// </summary>
    class GranitPartsConnector
    {
        public List<DuzyCSV.ProductItem> PrzetworzDuzyCSV(string file)
        {
            // Any failure while reading or mapping the file is passed on to the caller, so a
            // missing or unreadable file is not mistaken for one with no rows.
            try
            {

                CSV temp = new CSV();
                temp.DefineRootElement("ItemMap");
                temp.DefineItemElement("Item");
                temp.DefineEncoding("UTF-8");
                temp.DefineQuote('"');
                temp.DefineFirstRowHeader(true);
                temp.DefineDelimiter(";");
                // The namespace tells the transformer which ProductItem type to build. It must
                // match the type in the Cast below, otherwise the cast throws and the error
                // reaches the caller.
                temp.DefineNamespace("ixraLio.objekty.online.GranitParts.DuzyCSV");

                var tempx = temp.GetTransformatedObject(File.ReadAllText(file));

                List<DuzyCSV.ProductItem> _returnList = tempx.XMLObject.Cast<DuzyCSV.ProductItem>().ToList();

                return _returnList;
            }
            catch
            {
                throw;
            }
           
        }


        public List<AttributesCSV.ProductItem> PrzetworzAtrybutyCSV(string file)
        {
            try
            {
                CSV temp = new CSV();
                temp.DefineRootElement("ItemMap");
                temp.DefineItemElement("Item");
                temp.DefineEncoding("UTF-8");
                temp.DefineQuote('"');
                temp.DefineFirstRowHeader(true);
                temp.DefineDelimiter(";");
                // Same settings as the product-data reader, so both CSV files must use semicolons,
                // double quotes and a header row.
                temp.DefineNamespace("ixraLio.objekty.online.GranitParts.AttributesCSV");

                var tempx = temp.GetTransformatedObject(File.ReadAllText(file));

                List<AttributesCSV.ProductItem> _returnList = tempx.XMLObject.Cast<AttributesCSV.ProductItem>().ToList();

                return _returnList;
            }
            catch
            {
                throw;
            }
          
        }

        public List<MalyXML.ArrayOfAvailabilty_responseItemAvailabilty_responseItem> PrzetworzMalyXML(string file)
        {

            // This reader has no catch, so a failure during deserialization reaches the caller.
            var fileX = ConversionHelper.XMLStringToObject<MalyXML.ArrayOfAvailabilty_responseItem>(file);

            var _returnList = fileX.availabilty_responseItem.ToList();


            return _returnList;
        }
    }
}
