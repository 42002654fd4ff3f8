// Stand-in for the ABC Data distributor's web references ixraLio.pl.abcdata.gateway (price list) and
// ixraLio.pl.abcdata.resource (pictures), generated ASMX clients that the first commit calls but does not
// hold: only the operations the ABC Data feed reader calls, sent as SOAP over HTTP with the caller's
// credentials. The address is read from the appSettings key named after the class
// ("ixraLio.pl.abcdata.gateway.PriceList", "ixraLio.pl.abcdata.resource.Resources"); without it the
// client talks to this machine. The SOAP namespace is the service's own, http://gateway.systemb2b.com/, whose
// schemas the answers name (PriceListDictionaries, ProductsCodes); the picture service's is its sibling
// http://resource.systemb2b.com/.
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;

namespace ixraLio.pl.abcdata.gateway
{
    [WebServiceBinding(Name = "PriceListSoap", Namespace = Ns)]
    public partial class PriceList : SoapHttpClientProtocol
    {
        private const string Ns = "http://gateway.systemb2b.com/";

        public PriceList()
        {
            Url = ConfigurationManager.AppSettings["ixraLio.pl.abcdata.gateway.PriceList"] ?? "http://127.0.0.1/gateway/PriceList.asmx";
        }

        [SoapDocumentMethod(Ns + "GetPriceListHierarchy", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public XmlNode GetPriceListHierarchy()
        {
            return (XmlNode)Invoke("GetPriceListHierarchy", new object[0])[0];
        }

        [SoapDocumentMethod(Ns + "GetPriceListHierarchyByAttribs", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public XmlNode GetPriceListHierarchyByAttribs()
        {
            return (XmlNode)Invoke("GetPriceListHierarchyByAttribs", new object[0])[0];
        }

        [SoapDocumentMethod(Ns + "GetProducts", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public XmlNode GetProducts()
        {
            return (XmlNode)Invoke("GetProducts", new object[0])[0];
        }

        [SoapDocumentMethod(Ns + "GetPriceListDictionaries", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public XmlNode GetPriceListDictionaries()
        {
            return (XmlNode)Invoke("GetPriceListDictionaries", new object[0])[0];
        }

        [SoapDocumentMethod(Ns + "GetProductDescription", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public XmlNode GetProductDescription(string productId, string type)
        {
            return (XmlNode)Invoke("GetProductDescription", new object[] { productId, type })[0];
        }

        [SoapDocumentMethod(Ns + "GetProduct", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public XmlNode GetProduct(string productId)
        {
            return (XmlNode)Invoke("GetProduct", new object[] { productId })[0];
        }

        [SoapDocumentMethod(Ns + "GetStockDataByRegion", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public XmlNode GetStockDataByRegion()
        {
            return (XmlNode)Invoke("GetStockDataByRegion", new object[0])[0];
        }

        [SoapDocumentMethod(Ns + "GetProductsCodes", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public XmlNode GetProductsCodes()
        {
            return (XmlNode)Invoke("GetProductsCodes", new object[0])[0];
        }
    }
}

namespace ixraLio.pl.abcdata.resource
{
    [WebServiceBinding(Name = "ResourcesSoap", Namespace = Ns)]
    public partial class Resources : SoapHttpClientProtocol
    {
        private const string Ns = "http://resource.systemb2b.com/";

        public Resources()
        {
            Url = ConfigurationManager.AppSettings["ixraLio.pl.abcdata.resource.Resources"] ?? "http://127.0.0.1/resource/Resources.asmx";
        }

        [SoapDocumentMethod(Ns + "GetResource", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public XmlNode GetResource(string objectType, string objectId, string resourceType, string resourceKind, string fileName)
        {
            return (XmlNode)Invoke("GetResource", new object[] { objectType, objectId, resourceType, resourceKind, fileName })[0];
        }
    }
}
