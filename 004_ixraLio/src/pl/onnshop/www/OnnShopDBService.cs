// Client of OnnShop's product database web service (a web reference the first commit names and
// does not hold): the product list and the availability of a batch of indexes that the onnshop
// reader asks for with its token, sent as SOAP; each answer carries its rows as a table. Its
// address is the setting ixraLio_pl_onnshop_www_OnnShopDBService (this machine unless the
// program's settings file names another).
namespace ixraLio.pl.onnshop.www {
    using System.Data;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="OnnShopDBServiceSoap", Namespace="http://tempuri.org/")]
    public class OnnShopDBService : SoapHttpClientProtocol {

        public OnnShopDBService() {
            this.Url = global::ixraLio.Properties.Settings.Default.ixraLio_pl_onnshop_www_OnnShopDBService;
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/get_PRD", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public ob_Ret get_PRD(string token) {
            object[] results = this.Invoke("get_PRD", new object[] { token });
            return ((ob_Ret)(results[0]));
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/check_AV", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public ob_Ret check_AV(string token, string[] indexes) {
            object[] results = this.Invoke("check_AV", new object[] { token, indexes });
            return ((ob_Ret)(results[0]));
        }
    }

    /// <summary>
    /// An answer of the service: its rows (PRODUCTS with their INDEX for the product list, the
    /// availability of the indexes asked for).
    /// </summary>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ob_Ret {
        public DataTable Items { get; set; }
    }
}
