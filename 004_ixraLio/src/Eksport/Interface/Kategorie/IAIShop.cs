/*
 * Reads and creates categories through the IAI-Shop SOAP gates for getting and updating product
 * categories. Each call builds an authenticate block from Wejscie.Login and a key derived from the
 * hashed Wejscie.Pwd, and points a WCF client at an address built from Wejscie.Url. Pobierz pages
 * through every category by way of a lazy iterator and turns the result into a koperta/kategorie
 * XML envelope in Wyjscie.xmlDoc. Two of the Wyslij overloads send a single "add" operation and
 * read the per-category results into ErrMsg and the return value. The two-argument overload has no
 * body beyond a failure.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace ixraLio.Eksport.Interface.Kategorie
{
    internal class IAIShop : IKategorie
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        #region Constructor
        public IAIShop()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
        }
        #endregion
        #region private IEnumerable<WSDL.IAI_GetCategories.categoryType> LogInAndDownloadCategories()
        /// <summary>
        /// Works as an iterator, so nothing is built or sent until the caller starts enumerating.
        /// The authentication, the client and the paging all run inside MoveNext, and the client is
        /// disposed when enumeration ends or the foreach is left early.
        /// </summary>
        private IEnumerable<calbetro.WSDL.IAI_GetCategories.categoryType> LogInAndDownloadCategories()
        {
            calbetro.WSDL.IAI_GetCategories.authenticateType auth = new calbetro.WSDL.IAI_GetCategories.authenticateType
            {
                system_login = this.Wejscie.Login,
                system_key = objekty.Action.session_iaiShop.GenerateKey
                                (objekty.Action.session_iaiShop.HashPassword(this.Wejscie.Pwd))
            };

            calbetro.WSDL.IAI_GetCategories.requestType request = new calbetro.WSDL.IAI_GetCategories.requestType
            {
                authenticate = auth,
                @params = new calbetro.WSDL.IAI_GetCategories.paramsType { results_page = -1, results_pageSpecified = true }
            };

            using (calbetro.WSDL.IAI_GetCategories.ProductsCategoriesPortTypeClient webserwis = new calbetro.WSDL.IAI_GetCategories.ProductsCategoriesPortTypeClient())
            {
                // The address is set in code, which replaces whatever endpoint address the client
                // configuration holds.
                webserwis.Endpoint.Address = new System.ServiceModel.EndpointAddress(
                                                        new Uri(string.Format("{0}/api/?gate=productscategories/get/{1}/soap",
                                                            this.Wejscie.Url, 221)));
                int categoriesCount = 0;
                do
                {
                    request.@params.results_page++;
                    var response = webserwis.get(request);
                    // A service-level fault stops paging, sets ErrMsg and throws, so the caller's
                    // enumeration fails instead of ending with a partial result.
                    if (!string.IsNullOrWhiteSpace(response.errors.faultString))
                    {
                        this.ErrMsg = response.errors.faultString;
                        throw new InvalidOperationException(response.errors.faultString); //Błąd, przerywam
                    }
                    else
                    {
                        categoriesCount = response.categories.Length;
                        for (int i = 0; i < categoriesCount; i++)
                            yield return response.categories[i];
                    }
                } while (categoriesCount == 100);
            }
        }
        #endregion
        #region public bool Pobierz()
        /// <summary>
        /// Builds an XML envelope of all shop categories; a paged fault sets ErrMsg and makes
        /// this return false.
        /// </summary>
        public bool Pobierz()
        {
            bool ret = false;
            // The envelope is built by string concatenation and parsed only at the end, so no
            // partial document is ever assigned.
            string xml = "<koperta><webserwis>IAI-Shop</webserwis><kategorie>";
            try
            {
                foreach (calbetro.WSDL.IAI_GetCategories.categoryType category in this.LogInAndDownloadCategories())
                {
                    // The placeholders are out of order on purpose: {1} puts the escaped
                    // plural_name of the first language entry into nazwa, and {2} puts parent_id
                    // into rodzic. Escape encodes quotes, ampersands and angle brackets so the
                    // attribute stays well-formed. kolejnosc is always 0 and poziom is always 1,
                    // whatever the depth.
                    xml += string.Format(@"<kategoria id=""{0}"" rodzic=""{2}"" nazwa=""{1}"" kolejnosc=""0"" poziom=""{3}"" />",
                                        category.id,
                                        System.Security.SecurityElement.Escape(category.lang_data[0].plural_name),
                                        category.parent_id,
                                        1);
                }
                xml += "</kategorie></koperta>";
                // When the download fails, the exception comes before this line and xmlDoc keeps
                // its earlier value. When LoadXml fails, xmlDoc is left as a new, empty document.
                this.Wyjscie.xmlDoc = new XmlDocument();
                this.Wyjscie.xmlDoc.LoadXml(xml);
                ret = true;
            }
            catch (Exception exc)
            {
                // For a service fault this is the same text the iterator already put in ErrMsg,
                // because it throws with faultString.
                this.ErrMsg = exc.Message;
                ret = false;
            }

            return ret;
        }
        #endregion
        #region public bool Wyslij()
        /// <summary>
        /// Sends one "add" operation with the Polish name from Wejscie.Kategoria.NazwaKategorii
        /// used as both singular and plural name. No parent_id is set. ret starts as true.
        /// </summary>
        public bool Wyslij()
        {
            bool ret = true;
            try
            {
                calbetro.WSDL.IAI_SetCategories.authenticateType auth = new calbetro.WSDL.IAI_SetCategories.authenticateType
                {
                    system_login = this.Wejscie.Login,
                    system_key = objekty.Action.session_iaiShop.GenerateKey
                                    (objekty.Action.session_iaiShop.HashPassword(this.Wejscie.Pwd))
                };

                calbetro.WSDL.IAI_SetCategories.requestType request = new calbetro.WSDL.IAI_SetCategories.requestType
                {
                    authenticate = auth,
                    @params = new calbetro.WSDL.IAI_SetCategories.paramsType
                    {
                        categories = new calbetro.WSDL.IAI_SetCategories.categoryType[]
                        {
                            new calbetro.WSDL.IAI_SetCategories.categoryType
                             {
                               operation="add",
                               lang_data = new calbetro.WSDL.IAI_SetCategories.langType[]
                               {
                                   new calbetro.WSDL.IAI_SetCategories.langType()
                                   {
                                       lang_id="pol",
                                       singular_name=this.Wejscie.Kategoria.NazwaKategorii,
                                       plural_name=this.Wejscie.Kategoria.NazwaKategorii
                                   }
                               }
                            }
                        }
                    }
                };

                using (calbetro.WSDL.IAI_SetCategories.ProductsCategoriesPortTypeClient webserwis = new calbetro.WSDL.IAI_SetCategories.ProductsCategoriesPortTypeClient())
                {
                    webserwis.Endpoint.Address = new System.ServiceModel.EndpointAddress(
                                                            new Uri(string.Format("{0}/api/?gate=productscategories/update/{1}/soap",
                                                                this.Wejscie.Url, 221)));
                    var response = webserwis.update(request);
                    // A fault on the whole request stops here, and the per-category results are
                    // not read.
                    if (!string.IsNullOrWhiteSpace(response.errors.faultString))
                    {
                        this.ErrMsg = response.errors.faultString;
                        ret = false; //Błąd, przerywam
                    }
                    else
                    {
                        // Each result overwrites ErrMsg and ret, so the last result decides the
                        // outcome. An empty result list leaves ret true and ErrMsg as it was, not
                        // "OK".
                        foreach (calbetro.WSDL.IAI_SetCategories.categoryResultType result in response.result.categories)
                        {
                            if (result.faultCode == 0)
                            {
                                this.ErrMsg = "OK";
                                ret = true;
                            }
                            else
                            {
                                this.ErrMsg = result.faultString;
                                ret = false;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                this.ErrMsg = exc.Message;
                ret = false;
            }

            return ret;
        }
        #endregion
        #region public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        /// <summary>
        /// Always fails with a fixed message for this shop. Callers need the no-argument or
        /// three-argument overload.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            this.ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }
        #endregion
        #region public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        /// <summary>
        /// Adds _nazwaKategorii as a Polish category. _kluczObcy and _rodzic are not read: the
        /// parent comes from Wejscie.Kategoria.IdRodzicaKategoriiSklepowej. On success the shop's
        /// id and parent are copied into Wyjscie.Kategoria.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            bool ret = true;
            int parentId = 0;
            // Zero or negative values leave parentId at 0.
            if (this.Wejscie.Kategoria.IdRodzicaKategoriiSklepowej > 0)
                parentId = (int)this.Wejscie.Kategoria.IdRodzicaKategoriiSklepowej;
            try
            {
                calbetro.WSDL.IAI_SetCategories.authenticateType auth = new calbetro.WSDL.IAI_SetCategories.authenticateType
                {
                    system_login = this.Wejscie.Login,
                    system_key = objekty.Action.session_iaiShop.GenerateKey
                                    (objekty.Action.session_iaiShop.HashPassword(this.Wejscie.Pwd))
                };

                calbetro.WSDL.IAI_SetCategories.requestType request = new calbetro.WSDL.IAI_SetCategories.requestType
                {
                    authenticate = auth,
                    @params = new calbetro.WSDL.IAI_SetCategories.paramsType
                    {
                        categories = new calbetro.WSDL.IAI_SetCategories.categoryType[]
                        {
                            new calbetro.WSDL.IAI_SetCategories.categoryType
                             {
                               operation="add", idSpecified=false,
                               parent_id=parentId,parent_idSpecified= parentId>0,
                               lang_data = new calbetro.WSDL.IAI_SetCategories.langType[]
                               {
                                   new calbetro.WSDL.IAI_SetCategories.langType()
                                   {
                                       lang_id="pol",
                                       singular_name=_nazwaKategorii,
                                       plural_name=_nazwaKategorii
                                   }
                               }
                            }
                        }
                    }
                };

                using (calbetro.WSDL.IAI_SetCategories.ProductsCategoriesPortTypeClient webserwis = new calbetro.WSDL.IAI_SetCategories.ProductsCategoriesPortTypeClient())
                {
                    webserwis.Endpoint.Address = new System.ServiceModel.EndpointAddress(
                                                            new Uri(string.Format("{0}/api/?gate=productscategories/update/{1}/soap",
                                                                this.Wejscie.Url, 221)));
                    var response = webserwis.update(request);
                    if (!string.IsNullOrWhiteSpace(response.errors.faultString))
                    {
                        this.ErrMsg = response.errors.faultString;
                        ret = false; //Błąd, przerywam
                    }
                    else
                    {
                        foreach (calbetro.WSDL.IAI_SetCategories.categoryResultType result in response.result.categories)
                        {
                            if (result.faultCode == 0)
                            {
                                this.ErrMsg = "OK";
                                ret = true;
                                // When several results succeed, the last one is left in Wyjscie.
                                this.Wyjscie.Kategoria.IdKategoriiSklepowej = result.id.ToString();
                                this.Wyjscie.Kategoria.RodzicSklepowy = result.parent_id.ToString();
                            }
                            else
                            {
                                this.ErrMsg = result.faultString;
                                ret = false;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                this.ErrMsg = exc.Message;
                ret = false;
            }

            return ret;
        }
        #endregion
    }

}
