/*
 * Looks up a product by EAN on a remote JSON API with Chilkat, then fetches its full record to
 * build an HTML description. The API key comes from the registry in the constructor and is sent as
 * the X-API-Key header. SearchByEan stores the found id in _productId. Either
 * GetProductDescription overload then reads that id, requests the record and resets the id to 0,
 * so each successful search feeds one description fetch. Failures return false or null and keep
 * the exception text in ErrMsg.
 */
namespace ixraLio.objekty.online.Profisell
{
    using System;
    using Newtonsoft.Json;
    using Helpers;
    using System.Collections.Generic;
    using System.Linq;

    public class online
    {
        public string ErrMsg { get; set; }
        private string _apiKey = string.Empty;
        /// <summary>
        /// Zero means no pending product; while it is 0, GetProductDescription returns null without
        /// sending any request.
        /// </summary>
        private int _productId = 0;
        private int testid = 90000;
        #region[KONSTRUKTOR]
        public online(String _registry_Logowanie, String app, String Conn, String idUstawienia)
        {
            this._apiKey = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProfisellAPI", true, Conn);
        }
        #endregion
        #region
        /// <summary>
        /// Returns true only when the unlock succeeds, the reply body is non-blank, it
        /// deserializes, and productId is non-blank. A false result leaves any earlier id in place.
        /// </summary>
        public Boolean SearchByEan(string Ean)
        {
            try
            {
                Chilkat.Http http = new Chilkat.Http();
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success)
                {
                    http.UserAgent = webserwisy.UserAgent;
                    Chilkat.HttpRequest req = new Chilkat.HttpRequest();
                    req.HttpVerb = "GET";
                    req.AddHeader("X-API-Key", _apiKey);
                    req.Path = "/api/v1/products/searchByEan?ean=" + Ean;
                    req.HttpVerb = "GET";
                    Chilkat.HttpResponse resp = http.SynchronousRequest("helix.api.infotechnologies.pl", 443, true, req);
                    // 
                    if (!String.IsNullOrWhiteSpace(resp.BodyStr))
                    {
                        // Malformed JSON throws here and lands in the catch, which sets ErrMsg and
                        // returns false.
                        EanJson.Rootobject rootobj = JsonConvert.DeserializeObject<EanJson.Rootobject>(resp.BodyStr);
                        //
                        if (rootobj != null)
                        {
                            // True is returned once productId is non-blank, whether or not it
                            // parses. An unparsable value sets _productId to 0, so the next
                            // description fetch returns null.
                            if (!string.IsNullOrWhiteSpace(rootobj.productId))
                            {
                                int.TryParse(rootobj.productId, out this._productId);
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Same flow as the one-flag overload, but it also copies enableExportParams into the
        /// result.
        /// </summary>
        public ProfisellDescription GetProductDescription(Boolean disableParamsInDesc, Boolean enableExportParams)
        {
            try
            {
                if (this._productId > 0)
                {
                    Chilkat.Http http = new Chilkat.Http();
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success)
                    {
                        http.UserAgent = webserwisy.UserAgent;
                        Chilkat.HttpRequest req = new Chilkat.HttpRequest();
                        req.HttpVerb = "GET";
                        req.AddHeader("X-API-Key", _apiKey);
                        req.Path = string.Format("/api/v1/products/{0}", this._productId);
                        req.HttpVerb = "GET";
                        Chilkat.HttpResponse resp = http.SynchronousRequest("helix.api.infotechnologies.pl", 443, true, req);
                        // Cleared right after the request and before the body is checked, so an
                        // empty or unusable reply still uses up the id. If the request itself
                        // throws, this line is skipped and the id stays.
                        this._productId = 0;
                        if (!String.IsNullOrWhiteSpace(resp.BodyStr))
                        {
                            ProductInfo.Rootobject rootobjPD = JsonConvert.DeserializeObject<ProductInfo.Rootobject>(resp.BodyStr);
                            //
                            if (rootobjPD != null)
                            {
                                return new ProfisellDescription()
                                {
                                    Description = this.HtmlDescriptionBuilder(rootobjPD.shortDescription, rootobjPD.attributes != null ? rootobjPD.attributes.ToList() : new List<ProductInfo.Attribute>(), disableParamsInDesc),
                                    Parameters = rootobjPD.attributes != null ? rootobjPD.attributes.ToList() : new List<ProductInfo.Attribute>(),
                                    DisableParamsInDesc = disableParamsInDesc,
                                    EnableExportParams = enableExportParams
                                };
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                return null;
            }
            return null;
        }

        /// <summary>
        /// Same flow as the overload above; EnableExportParams is not set here, so it stays false.
        /// </summary>
        public ProfisellDescription GetProductDescription(Boolean disableParamsInDesc)
        {
            try
            {
                if (this._productId > 0)
                {
                    Chilkat.Http http = new Chilkat.Http();
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success)
                    {
                        http.UserAgent = webserwisy.UserAgent;
                        Chilkat.HttpRequest req = new Chilkat.HttpRequest();
                        req.HttpVerb = "GET";
                        req.AddHeader("X-API-Key", _apiKey);
                        req.Path = string.Format("/api/v1/products/{0}", this._productId);
                        req.HttpVerb = "GET";
                        Chilkat.HttpResponse resp = http.SynchronousRequest("helix.api.infotechnologies.pl", 443, true, req);
                        this._productId = 0;
                        if (!String.IsNullOrWhiteSpace(resp.BodyStr))
                        {
                            ProductInfo.Rootobject rootobjPD = JsonConvert.DeserializeObject<ProductInfo.Rootobject>(resp.BodyStr);
                            //
                            if (rootobjPD != null)
                            {
                                return new ProfisellDescription()
                                {
                                    Description = this.HtmlDescriptionBuilder(rootobjPD.shortDescription, rootobjPD.attributes != null ? rootobjPD.attributes.ToList() : new List<ProductInfo.Attribute>(), disableParamsInDesc),
                                    Parameters = rootobjPD.attributes != null ? rootobjPD.attributes.ToList() : new List<ProductInfo.Attribute>(),
                                    DisableParamsInDesc = disableParamsInDesc
                                };
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                return null;
            }
            return null;
        }

        /// <summary>
        /// Builds a list opener, then the short description in a paragraph and, unless
        /// disableParamsInDesc is true, one list-item line per attribute. Example: descInfo Nice
        /// with one attribute Color whose first value is red gives the opener, a paragraph holding
        /// Nice, a newline, then an item reading Color:red.
        /// </summary>
        private string HtmlDescriptionBuilder(string descInfo, List<ProductInfo.Attribute> parameters, Boolean disableParamsInDesc)
        {
            string _return = string.Empty;
            try
            {
                _return += "<ul id=\"action2osCommerce\">";
                //
                _return += "<p>" + descInfo + "</p>";
                if (parameters != null && !disableParamsInDesc)
                {
                    foreach (ProductInfo.Attribute attribute in parameters)
                    {
                        // An attribute with a null or empty values array throws here. The catch
                        // stores the message and returns an empty string, so Description is empty
                        // while Parameters still holds the attributes.
                        _return += Environment.NewLine + string.Format("<p><li>{0}:{1}</li></p>", attribute.name, attribute.values.FirstOrDefault().value);
                    }
                }
                //
                return _return;
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                return string.Empty;
            }
        }

        /// <summary>
        /// Runs a search for a fixed EAN; a match stores its id in _productId like any other
        /// search.
        /// </summary>
        public Boolean GetCheck()
        {
            string ean = "2137";
            bool result = this.SearchByEan(ean);
            return false;
        }


        #endregion
    }
}
