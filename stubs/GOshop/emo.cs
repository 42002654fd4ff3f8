// Stand-in for the maker's ixraLio.pl.goshop.emo.www web reference (a generated ASMX client of the
// GOshop shop's SOAP API that the first commit calls but does not hold): the operations and types
// the GOShop connectors use, sent as SOAP over HTTP to Url (the shop's address that the caller sets). The SOAP
// namespace is GOshop's, named after the shop's SOAP API documentation at www.goshop.pl that the callers cite.
using System;
using System.Collections.Generic;

namespace ixraLio.pl.goshop.emo.www
{
    [System.Web.Services.WebServiceBinding(Name = "ConnectorBinding", Namespace = Ns)]
    public partial class Connector : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        internal const string Ns = "http://www.goshop.pl/";

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "getImageList", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public string[] getImageList(object p0)
        {
            object[] results = Invoke("getImageList", new object[] { p0 });
            return (string[])results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "addProductImage", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool addProductImage(int p0, byte[] p1, bool p2)
        {
            object[] results = Invoke("addProductImage", new object[] { p0, p1, p2 });
            return (bool)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "checkProductImageMD5", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool checkProductImageMD5(string p0, int p1)
        {
            object[] results = Invoke("checkProductImageMD5", new object[] { p0, p1 });
            return (bool)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "_specificS2sXml_FromDate", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public string _specificS2sXml_FromDate(System.DateTime dateTime)
        {
            object[] results = Invoke("_specificS2sXml_FromDate", new object[] { dateTime });
            return (string)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "_specificS2sXml_WithoutOuterID", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public string _specificS2sXml_WithoutOuterID()
        {
            object[] results = Invoke("_specificS2sXml_WithoutOuterID", new object[] {  });
            return (string)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "setProductCategory", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool setProductCategory(int p0, int p1)
        {
            object[] results = Invoke("setProductCategory", new object[] { p0, p1 });
            return (bool)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "getProductFullDescription", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public string getProductFullDescription(object p0)
        {
            object[] results = Invoke("getProductFullDescription", new object[] { p0 });
            return (string)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "setDisabledProducts", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void setDisabledProducts(System.DateTime dateTime)
        {
            Invoke("setDisabledProducts", new object[] { dateTime });
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "addDictionary", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public int addDictionary(string p0, int p1)
        {
            object[] results = Invoke("addDictionary", new object[] { p0, p1 });
            return (int)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "addFeature", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public int addFeature(string p0)
        {
            object[] results = Invoke("addFeature", new object[] { p0 });
            return (int)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "removeFeature", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void removeFeature(object p0)
        {
            Invoke("removeFeature", new object[] { p0 });
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "getFeatures", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public ApiFeatureStruct[] getFeatures()
        {
            object[] results = Invoke("getFeatures", new object[] {  });
            return (ApiFeatureStruct[])results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "removeDictionary", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void removeDictionary(object p0)
        {
            Invoke("removeDictionary", new object[] { p0 });
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "getDictionaries", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public ApiFeatureDictionaryStruct[] getDictionaries()
        {
            object[] results = Invoke("getDictionaries", new object[] {  });
            return (ApiFeatureDictionaryStruct[])results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "deleteProductOption", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void deleteProductOption(object p0, int p1)
        {
            Invoke("deleteProductOption", new object[] { p0, p1 });
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "getProductsList", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public ApiProductStruct[] getProductsList(int p0, int p1, System.DateTime dateTime, System.DateTime p3, int p4, int p5)
        {
            object[] results = Invoke("getProductsList", new object[] { p0, p1, dateTime, p3, p4, p5 });
            return (ApiProductStruct[])results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "getProductsListCount", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public int getProductsListCount(int p0, int p1, System.DateTime dateTime, System.DateTime p3)
        {
            object[] results = Invoke("getProductsListCount", new object[] { p0, p1, dateTime, p3 });
            return (int)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "addProductOption", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public int addProductOption(int p0, OptionFeatureList[] optionFeatureList, int p2, decimal p3)
        {
            object[] results = Invoke("addProductOption", new object[] { p0, optionFeatureList, p2, p3 });
            return (int)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "getProductID", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public int getProductID(string p0)
        {
            object[] results = Invoke("getProductID", new object[] { p0 });
            return (int)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "getProductOptions", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public ApiProductOptionStruct[] getProductOptions(int p0)
        {
            object[] results = Invoke("getProductOptions", new object[] { p0 });
            return (ApiProductOptionStruct[])results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "updateProductOption", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void updateProductOption(int p0, decimal p1)
        {
            Invoke("updateProductOption", new object[] { p0, p1 });
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "setProductEnabled", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void setProductEnabled(bool p0, int p1)
        {
            Invoke("setProductEnabled", new object[] { p0, p1 });
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "setProductPrice", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void setProductPrice(int p0, decimal p1)
        {
            Invoke("setProductPrice", new object[] { p0, p1 });
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "setStockValue", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void setStockValue(int p0, int p1, int p2)
        {
            Invoke("setStockValue", new object[] { p0, p1, p2 });
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "setProductDescriptions", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool setProductDescriptions(int p0, string p1, string p2)
        {
            object[] results = Invoke("setProductDescriptions", new object[] { p0, p1, p2 });
            return (bool)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "setOptionStockToZero", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void setOptionStockToZero(int p0)
        {
            Invoke("setOptionStockToZero", new object[] { p0 });
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "addProductWithOuterID", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public int addProductWithOuterID(string p0, decimal p1, int p2, int p3, int p4, string p5, bool p6, string p7, decimal p8)
        {
            object[] results = Invoke("addProductWithOuterID", new object[] { p0, p1, p2, p3, p4, p5, p6, p7, p8 });
            return (int)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "updateProduct", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool updateProduct(int p0, string p1, decimal p2, int p3, int p4, int p5, string p6, bool p7, string p8, decimal p9)
        {
            object[] results = Invoke("updateProduct", new object[] { p0, p1, p2, p3, p4, p5, p6, p7, p8, p9 });
            return (bool)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "removeProductImages", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void removeProductImages(int p0)
        {
            Invoke("removeProductImages", new object[] { p0 });
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "updateProductWithOldPrice", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool updateProductWithOldPrice(int p0, string p1, decimal p2, decimal p3, int p4, int p5, int p6, string p7, bool p8, string p9, decimal p10)
        {
            object[] results = Invoke("updateProductWithOldPrice", new object[] { p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10 });
            return (bool)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "setEan", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void setEan(int p0, string p1)
        {
            Invoke("setEan", new object[] { p0, p1 });
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "addProducer", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public int addProducer(string p0)
        {
            object[] results = Invoke("addProducer", new object[] { p0 });
            return (int)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "getProducers", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public ApiProducerStruct[] getProducers()
        {
            object[] results = Invoke("getProducers", new object[] {  });
            return (ApiProducerStruct[])results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "getProductIDOnCatalogNumer", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public int getProductIDOnCatalogNumer(string p0)
        {
            object[] results = Invoke("getProductIDOnCatalogNumer", new object[] { p0 });
            return (int)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "addCategory", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public int addCategory(string p0, int p1)
        {
            object[] results = Invoke("addCategory", new object[] { p0, p1 });
            return (int)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "getCategoryList", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public ApiCategoryStruct[] getCategoryList()
        {
            object[] results = Invoke("getCategoryList", new object[] {  });
            return (ApiCategoryStruct[])results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "getCategoryXML", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public string getCategoryXML()
        {
            object[] results = Invoke("getCategoryXML", new object[] {  });
            return (string)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "getOrderStateList", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public ApiOrderStateStruct[] getOrderStateList()
        {
            object[] results = Invoke("getOrderStateList", new object[] {  });
            return (ApiOrderStateStruct[])results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "setOrderStateOnOuterID", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool setOrderStateOnOuterID(int p0, string p1)
        {
            object[] results = Invoke("setOrderStateOnOuterID", new object[] { p0, p1 });
            return (bool)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "setOrderState", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool setOrderState(int p0, int p1)
        {
            object[] results = Invoke("setOrderState", new object[] { p0, p1 });
            return (bool)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "setOrderOuterID", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool setOrderOuterID(int p0, string p1)
        {
            object[] results = Invoke("setOrderOuterID", new object[] { p0, p1 });
            return (bool)results[0];
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "setStockAdvanced", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void setStockAdvanced(int p0, int p1, int p2, string p3)
        {
            Invoke("setStockAdvanced", new object[] { p0, p1, p2, p3 });
        }

        [System.Web.Services.Protocols.SoapRpcMethod(Ns + "doAuth", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool doAuth(string p0, string p1)
        {
            object[] results = Invoke("doAuth", new object[] { p0, p1 });
            return (bool)results[0];
        }

    }

    public partial class ApiProductOptionStruct
    {
        public int optionID { get; set; }
        public string optionName { get; set; }
        public List<ixraLio.pl.goshop.emo.www.OptionFeatureList> featuresToOption { get; set; }
    }

    public partial class OptionFeatureList
    {
        public int featureID { get; set; }
        public int dictionaryID { get; set; }
        public string dictionaryValue { get; set; }
    }

    public partial class ApiCategoryStruct
    {
        public int categoryID { get; set; }
        public int parentID { get; set; }
        public string categoryName { get; set; }
    }

    public partial class ApiFeatureDictionaryStruct
    {
        public string dictionaryValue { get; set; }
        public int featureID { get; set; }
        public int dictionaryID { get; set; }
    }

    public partial class ApiFeatureStruct
    {
        public string featureName { get; set; }
        public int featureID { get; set; }
    }

    public partial class ApiOrderStateStruct
    {
        public string stateName { get; set; }
        public int stateID { get; set; }
    }

    public partial class ApiProducerStruct
    {
        public string producerName { get; set; }
        public int producerID { get; set; }
    }

    public partial class ApiProductStruct
    {
        public string categoryID { get; set; }
        public string eanCode { get; set; }
        public string weight { get; set; }
        public string price { get; set; }
        public string taxRate { get; set; }
        public int producerID { get; set; }
        public string productName { get; set; }
        public string catalogNumber { get; set; }
        public int productID { get; set; }
    }
}
