/*
 * getRequestType pairs an IAI Authenticate with Params listing products, each identified by an
 * identsType kind and an identValue string.
 */
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Produkt.IAI.Stock
{
    public class getRequestType
    {
        public IAI.Authenticate authenticate { get; set; }
        /// <summary>
        /// The @ prefix escapes the C# keyword, so the member is named params.
        /// </summary>
        public Params @params { get; set; }
    }

    public class Params
    {
        public Product[] products { get; set; }
    }

    public class Product
    {
        public identsType identType { get; set; }
        public string identValue { get; set; }
    }
}
