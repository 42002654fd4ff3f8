// Client of TelForceOne's web API (a web reference the first commit names and does not hold): the
// calls the TelForceOne reader makes (login and logout, languages, currencies, categories, brands,
// the product list, the products' categories and their details), sent as SOAP; every answer
// carries the service's ErrorCode and ErrorMessage. Its address is the setting
// ixraLio_pl_telforceone_webapi_WebAPI (this machine unless the program's settings file names
// another).
namespace ixraLio.pl.telforceone.webapi {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// SOAP client for the service's binding. Each public method packs its arguments into an object
    /// array and passes it to Invoke under the operation's name, then casts the first element of
    /// the returned array to that operation's answer type. Invoke matches the array to the method's
    /// own parameters by position, so the array must keep the signature's order.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="WebAPISoap", Namespace="http://tempuri.org/")]
    public class WebAPI : SoapHttpClientProtocol {

        /// <summary>
        /// Url is read from the settings once, when the object is built. Changing the setting later
        /// does not move an existing client, though its Url can still be set directly.
        /// </summary>
        public WebAPI() {
            this.Url = global::ixraLio.Properties.Settings.Default.ixraLio_pl_telforceone_webapi_WebAPI;
        }

        /// <summary>
        /// doLogin is the only call here whose answer carries a SessionKey, while every other
        /// method takes a sessionKey as its first argument. The extended flag is sent as a boolean
        /// element.
        /// </summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/doLogin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public resultDoLogin doLogin(string token, string login, string password, bool extended) {
            // If the service answers with a SOAP fault, Invoke throws a SoapException instead of
            // returning, so the cast below runs only on a normal answer. That answer can still
            // hold an error in ErrorCode.
            object[] results = this.Invoke("doLogin", new object[] { token, login, password, extended });
            return ((resultDoLogin)(results[0]));
        }

        /// <summary>
        /// The answer to doLogout has no fields of its own. Only ErrorCode and ErrorMessage tell
        /// whether it worked.
        /// </summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/doLogout", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public resultDoLogout doLogout(string sessionKey) {
            object[] results = this.Invoke("doLogout", new object[] { sessionKey });
            return ((resultDoLogout)(results[0]));
        }

        /// <summary>
        /// Returns the languages as plain strings. getCategoryList, getDeviceBrandList,
        /// getProductList and getProductInfo each take lang as a string, not as a checked value.
        /// </summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/getLanguages", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public resultGetLanguages getLanguages(string sessionKey) {
            object[] results = this.Invoke("getLanguages", new object[] { sessionKey });
            return ((resultGetLanguages)(results[0]));
        }

        /// <summary>
        /// Currencies also come back as plain strings, and getProductList and getProductInfo take
        /// currency as a free string.
        /// </summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/getCurrencyList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public resultGetCurrencyList getCurrencyList(string sessionKey) {
            object[] results = this.Invoke("getCurrencyList", new object[] { sessionKey });
            return ((resultGetCurrencyList)(results[0]));
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/getCategoryList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public resultGetCategoryList getCategoryList(string sessionKey, string lang) {
            object[] results = this.Invoke("getCategoryList", new object[] { sessionKey, lang });
            return ((resultGetCategoryList)(results[0]));
        }

        /// <summary>
        /// typeId is an int, so it is boxed into the object array. It is serialized as a number,
        /// unlike lang, which goes as text.
        /// </summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/getDeviceBrandList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public resultGetDeviceBrandList getDeviceBrandList(string sessionKey, int typeId, string lang) {
            object[] results = this.Invoke("getDeviceBrandList", new object[] { sessionKey, typeId, lang });
            return ((resultGetDeviceBrandList)(results[0]));
        }

        /// <summary>
        /// Lists products for a single categoryId. Each row of the answer holds only an Id, so
        /// names, prices and the other details need a later getProductInfo call.
        /// </summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/getProductList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public resultGetProductList getProductList(string sessionKey, string lang, string currency, int categoryId) {
            object[] results = this.Invoke("getProductList", new object[] { sessionKey, lang, currency, categoryId });
            return ((resultGetProductList)(results[0]));
        }

        /// <summary>
        /// The answer pairs product ids with category ids, one pair per row. This lets one product
        /// appear under several categories, and one category hold several products.
        /// </summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/getCategoryProductBindings", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public resultGetCategoryProductBindings getCategoryProductBindings(string sessionKey, int categoryId) {
            object[] results = this.Invoke("getCategoryProductBindings", new object[] { sessionKey, categoryId });
            return ((resultGetCategoryProductBindings)(results[0]));
        }

        /// <summary>
        /// ids travels as a single string, not as an array, so the caller builds that string before
        /// the call.
        /// </summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/getProductInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public resultGetProductInfo getProductInfo(string sessionKey, string lang, string currency, string ids) {
            object[] results = this.Invoke("getProductInfo", new object[] { sessionKey, lang, currency, ids });
            return ((resultGetProductInfo)(results[0]));
        }
    }

    /// <summary>What every answer carries: "ok" or the error's code, and its text.</summary>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class result {
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class resultDoLogin : result {
        /// <summary>
        /// SessionKey is a string. If the element is missing from the answer, it stays null.
        /// </summary>
        public string SessionKey { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class resultDoLogout : result {
    }

    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class resultGetLanguages : result {
        /// <summary>
        /// When an array element is missing from the answer, XmlSerializer leaves the property null
        /// rather than empty. Callers of this and the other array fields should test for null as
        /// well as for length zero.
        /// </summary>
        public string[] Langs { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class resultGetCurrencyList : result {
        public string[] Currency { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class resultGetCategoryList : result {
        /// <summary>
        /// Cat is filled from the repeated category rows of the answer. It can be null under the
        /// same rule as Langs.
        /// </summary>
        public rowCategoryList[] Cat { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class resultGetDeviceBrandList : result {
        public rowDeviceBrandList[] Brands { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class resultGetProductList : result {
        public rowProductList[] Products { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class resultGetCategoryProductBindings : result {
        public rowCategoryProductBindings[] Bind { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class resultGetProductInfo : result {
        public rowProductInfo[] Products { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class rowCategoryList {
        /// <summary>
        /// These fields are ints, so a missing element reads as 0. That 0 cannot be told apart from
        /// a real 0 sent by the service.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
        public int ParentId { get; set; }
        public int Ordinal { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class rowDeviceBrandList {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class rowProductList {
        /// <summary>
        /// Id is the only field, so each row carries nothing but a number to pass on to
        /// getProductInfo.
        /// </summary>
        public int Id { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class rowCategoryProductBindings {
        public int ProductId { get; set; }
        public int CategoryId { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class rowProductInfo {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string EANCode { get; set; }
        /// <summary>
        /// VatRate and PriceNett are decimals, so they keep decimal digits exactly, with no binary
        /// rounding. If either is missing, it also reads as 0.
        /// </summary>
        public decimal VatRate { get; set; }
        public decimal PriceNett { get; set; }
        public string StockStatus { get; set; }
        /// <summary>
        /// ImgURL, Attr and Compatibility are arrays inside each product row. Any of them can be
        /// null for a product whose answer leaves the element out.
        /// </summary>
        public string[] ImgURL { get; set; }
        public rowProductAttr[] Attr { get; set; }
        public rowProductCompatibility[] Compatibility { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class rowProductAttr {
        /// <summary>
        /// Attributes come as free name and value strings, and nothing here restricts which names
        /// appear.
        /// </summary>
        public string Name { get; set; }
        public string Value { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class rowProductCompatibility {
        /// <summary>
        /// Each compatibility row carries ids together with their names, at three levels: brand,
        /// type and model. The id fields read as 0 when absent, and the name fields read as null.
        /// </summary>
        public int BrandId { get; set; }
        public string BrandName { get; set; }
        public int TypeId { get; set; }
        public string TypeName { get; set; }
        public int ModelId { get; set; }
        public string ModelName { get; set; }
    }
}
