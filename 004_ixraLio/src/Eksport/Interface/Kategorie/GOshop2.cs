/*
 * Reads and creates categories in a GOshop shop through its SOAP API. Each public method builds
 * its own client, points it at the address GoShop2.GetUrl derives from Wejscie.Url and opens it.
 * Inside an OperationContextScope it then attaches Wejscie.Login as the X-GOSHOP-API-TOKEN HTTP
 * header. Pobierz writes the whole tree as flat koperta/kategorie XML. The Wyslij overloads look a
 * category up by name in CategoryTreeList, then reuse it or call CategoryAdd, returning ids
 * through Wyjscie.Kategoria. Exceptions are caught into ErrMsg, with a false result.
 */
using ixraLio.Eksport.Shops;
using System;
using System.Linq;
using System.ServiceModel;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class GOshop2 : IKategorie
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public GOshop2()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        /// <summary>
        /// Returns true once Wyjscie.xmlDoc holds the tree; the XmlDocument already held by Wyjscie
        /// is loaded, not replaced. ErrMsg is cleared first so a stale message does not survive a
        /// success.
        /// </summary>
        public bool Pobierz()
        {
            bool _result = false;
            string _xmlKat = string.Empty;
            ErrMsg = string.Empty;

            try
            {
                calbetro.WSDL.GOshopAPI.GOshopAPISoapClient goshopApiClient = new calbetro.WSDL.GOshopAPI.GOshopAPISoapClient();
                goshopApiClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(GoShop2.GetUrl(Wejscie.Url)));
                goshopApiClient.Open();

                // The header is set on OperationContext.Current, which exists only inside this
                // scope, so every call that needs the token must stay within the using block.
                using (OperationContextScope scope = new OperationContextScope(goshopApiClient.InnerChannel))
                {
                    System.ServiceModel.OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] =
                        new System.ServiceModel.Channels.HttpRequestMessageProperty
                        {
                            Headers = { { "X-GOSHOP-API-TOKEN", Wejscie.Login } }
                        };

                    // CategoryTreeList returns all categories at once; rodzic is taken from each
                    // entry's ParentId.
                    calbetro.WSDL.GOshopAPI.ProductCategory[] xcat = goshopApiClient.CategoryTreeList();

                    _xmlKat = @"<?xml version=""1.0"" encoding=""UTF-8""?><koperta><webserwis>GOShop</webserwis><kategorie>";

                    // Every entry gets poziom 1 because the list is not walked as a tree. Each
                    // element ends with a newline, and names are HTML-encoded to keep the
                    // attributes well-formed.
                    foreach (var _cat in xcat)
                    {
                        _xmlKat += string.Format(@"<kategoria id=""{0}"" rodzic=""{2}"" nazwa=""{1}"" kolejnosc=""0"" poziom=""{3}"" />{4}"
                            , _cat.ProductCategoryId.ToString(), System.Web.HttpUtility.HtmlEncode(_cat.ProductCategoryName),
                            _cat.ParentId.ToString(), 1, System.Environment.NewLine);
                    }

                    _xmlKat += "</kategorie></koperta>";
                }

                Wyjscie.xmlDoc.LoadXml(_xmlKat);

                _result = true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                _result = false;
            }

            return _result;
        }

        /// <summary>
        /// Reuses a top-level category (ParentId 0) with exactly this name; otherwise it adds one.
        /// Repeating the call with the same name returns the same id instead of adding a copy.
        /// RodzicSklepowy is "0" in both branches.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            bool _result = false;
            ErrMsg = string.Empty;

            try
            {
                calbetro.WSDL.GOshopAPI.GOshopAPISoapClient goshopApiClient = new calbetro.WSDL.GOshopAPI.GOshopAPISoapClient();
                goshopApiClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(GoShop2.GetUrl(Wejscie.Url)));
                goshopApiClient.Open();

                using (OperationContextScope scope = new OperationContextScope(goshopApiClient.InnerChannel))
                {
                    System.ServiceModel.OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] =
                        new System.ServiceModel.Channels.HttpRequestMessageProperty
                        {
                            Headers = { { "X-GOSHOP-API-TOKEN", Wejscie.Login } }
                        };

                    var category = goshopApiClient.CategoryTreeList().Where(a => a.ProductCategoryName == _nazwaKategorii && a.ParentId == 0).FirstOrDefault();
                    if (category == null)
                    {
                        // The second argument is the parent id, so 0 places the category at the
                        // top level; a null id is reported as "0".
                        var id = goshopApiClient.CategoryAdd(_nazwaKategorii, 0);

                        Wyjscie.Kategoria.IdKategoriiSklepowej = id.HasValue ? id.Value.ToString() : "0";
                        Wyjscie.Kategoria.RodzicSklepowy = "0";
                    }
                    else
                    {
                        Wyjscie.Kategoria.IdKategoriiSklepowej = category.ProductCategoryId.ToString();
                        Wyjscie.Kategoria.RodzicSklepowy = category.ParentId.ToString();
                    }
                }

                _result = true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                _result = false;
            }

            return _result;
        }

        /// <summary>
        /// Same reuse-or-add step, but under the parent id in
        /// Wejscie.Kategoria.IdRodzicaKategoriiSklepowej. A match needs both the name and that
        /// ParentId, and a new category is added with that id cast to int.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            bool _result = false;
            ErrMsg = string.Empty;

            try
            {
                calbetro.WSDL.GOshopAPI.GOshopAPISoapClient goshopApiClient = new calbetro.WSDL.GOshopAPI.GOshopAPISoapClient();
                goshopApiClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(GoShop2.GetUrl(Wejscie.Url)));
                goshopApiClient.Open();

                using (OperationContextScope scope = new OperationContextScope(goshopApiClient.InnerChannel))
                {
                    System.ServiceModel.OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] =
                        new System.ServiceModel.Channels.HttpRequestMessageProperty
                        {
                            Headers = { { "X-GOSHOP-API-TOKEN", Wejscie.Login } }
                        };

                    var category = goshopApiClient.CategoryTreeList().Where(a => a.ProductCategoryName == _nazwaKategorii && a.ParentId == Wejscie.Kategoria.IdRodzicaKategoriiSklepowej).FirstOrDefault();
                    if (category == null)
                    {
                        var id = goshopApiClient.CategoryAdd(_nazwaKategorii, (int)Wejscie.Kategoria.IdRodzicaKategoriiSklepowej);

                        Wyjscie.Kategoria.IdKategoriiSklepowej = id.HasValue ? id.Value.ToString() : "0";
                        // A newly added child is reported with the given parent id, as in the reuse
                        // branch.
                        Wyjscie.Kategoria.RodzicSklepowy = Wejscie.Kategoria.IdRodzicaKategoriiSklepowej.ToString();
                    }
                    else
                    {
                        Wyjscie.Kategoria.IdKategoriiSklepowej = category.ProductCategoryId.ToString();
                        Wyjscie.Kategoria.RodzicSklepowy = Wejscie.Kategoria.IdRodzicaKategoriiSklepowej.ToString();

                    }
                }

                _result = true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                _result = false;
            }

            return _result;
        }

        /// <summary>
        /// Adds Wejscie.Kategoria.NazwaKategorii under the first category, at any depth, whose name
        /// equals RodzicKategoriiName. If no such parent exists, nothing is added and Wyjscie is
        /// left unchanged, yet the method still returns true. No check is made for an existing
        /// child with the same name.
        /// </summary>
        public bool Wyslij()
        {
            bool _result = false;
            ErrMsg = string.Empty;

            try
            {
                calbetro.WSDL.GOshopAPI.GOshopAPISoapClient goshopApiClient = new calbetro.WSDL.GOshopAPI.GOshopAPISoapClient();
                goshopApiClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(GoShop2.GetUrl(Wejscie.Url)));
                goshopApiClient.Open();

                using (OperationContextScope scope = new OperationContextScope(goshopApiClient.InnerChannel))
                {
                    System.ServiceModel.OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] =
                        new System.ServiceModel.Channels.HttpRequestMessageProperty
                        {
                            Headers = { { "X-GOSHOP-API-TOKEN", Wejscie.Login } }
                        };

                    var category = goshopApiClient.CategoryTreeList().Where(a => a.ProductCategoryName == Wejscie.Kategoria.RodzicKategoriiName).FirstOrDefault();
                    if (category != null)
                    {
                        var id = goshopApiClient.CategoryAdd(Wejscie.Kategoria.NazwaKategorii, category.ProductCategoryId);

                        Wyjscie.Kategoria.IdKategoriiSklepowej = id.HasValue ? id.Value.ToString() : "0";
                        Wyjscie.Kategoria.RodzicSklepowy = category.ProductCategoryId.ToString();
                    }
                }

                _result = true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                _result = false;
            }

            return _result;
        }
    }
}
