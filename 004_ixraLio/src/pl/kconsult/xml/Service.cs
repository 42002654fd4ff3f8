// Client of K-Consult's article web service (a web reference the first commit names and does not
// hold): the call the Kconsult reader makes, sent as SOAP with the company, login and password in
// the AuthHeader. Its address is the setting ixraLio_pl_kconsult_xml_Service (this machine unless
// the program's settings file names another).
namespace ixraLio.pl.kconsult.xml {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    public class Service : SoapHttpClientProtocol {

        public AuthHeader AuthHeaderValue { get; set; }

        public Service() {
            this.Url = global::ixraLio.Properties.Settings.Default.ixraLio_pl_kconsult_xml_Service;
        }

        [SoapHeaderAttribute("AuthHeaderValue")]
        [SoapDocumentMethodAttribute("http://tempuri.org/GetArticleListByCustomerCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GetArticleListByCustomerCode() {
            object[] results = this.Invoke("GetArticleListByCustomerCode", new object[0]);
            return ((string)(results[0]));
        }
    }

    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public class AuthHeader : SoapHeader {
        public string Username;
        public string Password;
        public string Company;
    }
}
