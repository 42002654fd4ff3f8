// Client of Megabajt's XML web service (a web reference the first commit names and does not hold):
// the catalogue calls the Megabajt reader makes, each with the company, login and password, sent
// as SOAP; every answer is the XML text the reader parses. Its address is the setting
// ixraLio_pl_com_megabajt_wsxl_megabajt_service (this machine unless the program's settings file
// names another).
namespace ixraLio.pl.com.megabajt.wsxl {
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// Proxy over SoapHttpClientProtocol. Each method blocks in Invoke until the service answers,
    /// and a SOAP fault or a network error comes back to the caller as an exception rather than as
    /// an empty string.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="megabajt_serviceSoap", Namespace="http://tempuri.org/")]
    public class megabajt_service : SoapHttpClientProtocol {

        public megabajt_service() {
            // The address is copied from the setting once, when the object is built. Url can still
            // be reassigned on an instance before its first call.
            this.Url = global::ixraLio.Properties.Settings.Default.ixraLio_pl_com_megabajt_wsxl_megabajt_service;
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/GetProductsCategories_xml", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GetProductsCategories_xml(string company, string login, string password, int lang) {
            // Invoke matches the values to the method's parameters by position, so this array must
            // stay in the same order as the signature.
            object[] results = this.Invoke("GetProductsCategories_xml", new object[] { company, login, password, lang });
            // results[0] holds the wrapped return value, the XML text the reader parses.
            return ((string)(results[0]));
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/GetProductsSubcategories_xml", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GetProductsSubcategories_xml(string company, string login, string password, int catID, int lang) {
            // catID names the category whose subcategories are asked for, and it is sent between
            // the credentials and lang.
            object[] results = this.Invoke("GetProductsSubcategories_xml", new object[] { company, login, password, catID, lang });
            return ((string)(results[0]));
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/GetProducts_xml", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GetProducts_xml(string company, string login, string password, int catID, int subcatID, bool onlyAvailable, bool withPrices, bool withStocks, bool withDescriptions, int lang) {
            // All ten values go in signature order. The four flags are passed exactly as given,
            // and the service alone decides what each one filters or adds to the answer.
            object[] results = this.Invoke("GetProducts_xml", new object[] { company, login, password, catID, subcatID, onlyAvailable, withPrices, withStocks, withDescriptions, lang });
            return ((string)(results[0]));
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/GetProductsFeatures_xml", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GetProductsFeatures_xml(string company, string login, string password, string[] idx, int lang) {
            // idx goes out as one array parameter, so the features for a whole batch of
            // identifiers come back in a single call.
            object[] results = this.Invoke("GetProductsFeatures_xml", new object[] { company, login, password, idx, lang });
            return ((string)(results[0]));
        }
    }
}
