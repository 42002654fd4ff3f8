/*
 * Talks to the shop's category web service over HTTP POST. Pobierz fetches the category list as
 * XML into Wyjscie.xmlDoc, and the three Wyslij overloads send one category to be added and read
 * the outcome from the reply. Each call builds a fresh NewWebservice from Wejscie's connection
 * string and settings id, adds the login, password and DebugMode fields, and posts to Wejscie.Url
 * with either the plik,2.htm or the ?plik=2 suffix, chosen by ModRewrite. Callers fill Wejscie
 * first, then read the bool result, ErrMsg and Wyjscie. Each call clears ErrMsg at the start, so
 * ErrMsg reflects only the latest call.
 */
using ixraLio.Eksport.Shops;
using System;
using System.Xml;
using System.Web;
using ixraLio.objekty;
using Newtonsoft.Json.Linq;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class Webserwis : IKategorie
    {
        /// <summary>
        /// The constructor creates Wejscie and Wyjscie, so callers set their members rather than
        /// replacing them. Every method reads Wejscie.Opcje for the DebugMode field, and the send
        /// methods also read Wejscie.Kategoria.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Webserwis()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        /// <summary>
        /// Returns true once the reply body loads as XML. The whole exchange sits inside the try,
        /// so a network failure or malformed XML returns false with the exception message in
        /// ErrMsg, and no exception escapes.
        /// </summary>
        public bool Pobierz()
        {
            ErrMsg = string.Empty;
            bool ret = true;
            try
            {
                NewWebservice ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                ws.POSTParams.Add(new SendHelper.Params()
                {
                    paramName = "auth_user",
                    paramValue = Wejscie.Login
                });
                ws.POSTParams.Add(new SendHelper.Params()
                {
                    paramName = "auth_pwd",
                    paramValue = Wejscie.Pwd
                });
                ws.POSTParams.Add(new SendHelper.Params()
                {
                    paramName = "DebugMode",
                    paramValue = Wejscie.Opcje.CzyDebugMode ? "1" : "0"
                });

                // The URL comes from the overridable GenerateUrl. This request carries no action
                // field, unlike every Wyslij overload.
                string answer = ws.POST(GenerateUrl(Metody.PobierzKategorie, Wejscie.ModRewrite)).BodyStr;

                // A new document is assigned before LoadXml, so if parsing fails, Wyjscie.xmlDoc
                // holds an empty document rather than the previous reply.
                Wyjscie.xmlDoc = new XmlDocument();
                // The body goes through zleZnaki.XmlString before parsing; the Wyslij overloads
                // parse the raw body instead.
                Wyjscie.xmlDoc.LoadXml(zleZnaki.XmlString(answer));

                ret = true;
            }
            catch (Exception ex)
            {
                ret = false;
                ErrMsg = ex.Message;
            }
            finally
            {
            }
            return ret;
        }

        /// <summary>
        /// Sends the category held in Wejscie.Kategoria with action dodajNavi, including its parent
        /// id and parent name. The POST sits outside the try, so a failure there reaches the caller
        /// as an exception rather than as false.
        /// </summary>
        public bool Wyslij()
        {
            ErrMsg = string.Empty;
            bool ret = true;

            NewWebservice ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "auth_user",
                paramValue = Wejscie.Login
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "auth_pwd",
                paramValue = Wejscie.Pwd
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "kategoria",
                paramValue = Wejscie.Kategoria.NazwaKategorii
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "action",
                paramValue = "dodajNavi"
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "zrodlo",
                paramValue = Wejscie.Kategoria.Zrodlo
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "kluczObcy",
                paramValue = Wejscie.Kategoria.IdKategorii
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "rodzic",
                paramValue = Wejscie.Kategoria.RodzicKategorii
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "rodzicName",
                paramValue = Wejscie.Kategoria.RodzicKategoriiName
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "DebugMode",
                paramValue = Wejscie.Opcje.CzyDebugMode ? "1" : "0"
            });

            // Builds the same URL that GenerateUrl gives for PobierzKategorie, but inline, so
            // overriding GenerateUrl does not redirect this call.
            string answer = ws.POST(Wejscie.ModRewrite ? Wejscie.Url + "plik,2.htm" : Wejscie.Url + "?plik=2").BodyStr;

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(answer);
                // The outcome is read from attributes of /koperta/kategoria. When that node is
                // missing, ret stays true and ErrMsg stays empty, so such a reply counts as
                // success in this overload.
                XmlNode errNode = xmlDoc.SelectSingleNode("/koperta/kategoria");
                if (errNode != null)
                {

                    // Only the exact text 1 counts as failure; any other value, such as 0 or 2,
                    // sets ErrMsg to OK. If the error attribute is missing, the indexer returns
                    // null and the resulting NullReferenceException is caught, giving false.
                    if (errNode.Attributes["error"].Value.ToString() == "1")
                    {
                        ret = false;
                        ErrMsg = errNode.Attributes["komunikat"].Value.ToString();
                    }
                    else
                    {
                        ErrMsg = "OK";
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                ret = false;
            }
            finally
            { }

            return ret;
        }

        /// <summary>
        /// Adds a category whose name and foreign key come from the arguments, with action dodaj;
        /// source and dbName come from Wejscie.Kategoria, and no parent field is sent. ret starts
        /// false, so a reply without /koperta/kategoria returns false with an empty ErrMsg, unlike
        /// the parameterless overload. The POST again sits outside the try.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            bool ret = false;
            ErrMsg = string.Empty;
            NewWebservice ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "auth_user",
                paramValue = Wejscie.Login
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "auth_pwd",
                paramValue = Wejscie.Pwd
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "kategoria",
                paramValue = _nazwaKategorii
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "action",
                paramValue = "dodaj"
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "zrodlo",
                paramValue = Wejscie.Kategoria.Zrodlo
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "kluczObcy",
                paramValue = _kluczObcy
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "dbName",
                paramValue = Wejscie.Kategoria.dbName
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "DebugMode",
                paramValue = Wejscie.Opcje.CzyDebugMode ? "1" : "0"
            });

            string answer = ws.POST(Wejscie.ModRewrite ? Wejscie.Url + "plik,2.htm" : Wejscie.Url + "?plik=2").BodyStr;

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(answer);
                XmlNode errNode = xmlDoc.SelectSingleNode("/koperta/kategoria");
                if (errNode != null)
                {
                    // The shop-side id and parent are copied before the error check, so they are
                    // filled even when error is 1. If either attribute is absent,
                    // Wyjscie.Kategoria keeps whatever value it held before the call.
                    foreach (XmlAttribute atrybut in errNode.Attributes)
                    {
                        if (atrybut.Name == "idKategoriiSklepu")
                        {
                            Wyjscie.Kategoria.IdKategoriiSklepowej = atrybut.Value.ToString();
                        }
                        else if (atrybut.Name == "rodzicSklepowy")
                        {
                            Wyjscie.Kategoria.RodzicSklepowy = atrybut.Value.ToString();
                        }
                    }

                    if (errNode.Attributes["error"].Value.ToString() == "1")
                    {
                        ret = false;
                        ErrMsg = errNode.Attributes["komunikat"].Value.ToString();
                    }
                    else
                    {
                        ErrMsg = "OK";
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                ret = false;
            }
            finally
            { }

            return ret;
        }

        /// <summary>
        /// Like the two-argument overload, but it also sends the parent key, the category's
        /// Languages as JSON, and newWay=1 only when Kategoria.NewWay is set.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            bool ret = false;
            ErrMsg = string.Empty;
            NewWebservice ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "auth_user",
                paramValue = Wejscie.Login
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "auth_pwd",
                paramValue = Wejscie.Pwd
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "kategoria",
                paramValue = _nazwaKategorii
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "action",
                paramValue = "dodaj"
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "zrodlo",
                paramValue = Wejscie.Kategoria.Zrodlo
            });
            if (Wejscie.Kategoria.NewWay)
            {
                ws.POSTParams.Add(new SendHelper.Params()
                {
                    paramName = "newWay",
                    paramValue = "1"
                });
            }
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "kluczObcy",
                paramValue = _kluczObcy
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "dbName",
                paramValue = Wejscie.Kategoria.dbName
            });
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "rodzic",
                paramValue = _rodzic
            });
            // Json.NET turns Languages into one string field; a null Languages is sent as the text
            // null.
            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "Languages",
                paramValue = Newtonsoft.Json.JsonConvert.SerializeObject(Wejscie.Kategoria.Languages)
            });

            ws.POSTParams.Add(new SendHelper.Params()
            {
                paramName = "DebugMode",
                paramValue = Wejscie.Opcje.CzyDebugMode ? "1" : "0"
            });

            string answer = ws.POST(Wejscie.ModRewrite ? Wejscie.Url + "plik,2.htm" : Wejscie.Url + "?plik=2").BodyStr;



            try
            {
                // Both outputs are reset to 0 before parsing, so an absent attribute or an
                // unparsable reply leaves 0 rather than ids from an earlier call. For example, a
                // reply of koperta containing kategoria with error 0 and idKategoriiSklepu 15
                // gives IdKategoriiSklepowej 15, RodzicSklepowy 0, ErrMsg OK and a return of true.
                Wyjscie.Kategoria.IdKategoriiSklepowej = "0";
                Wyjscie.Kategoria.RodzicSklepowy = "0";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(answer);
                XmlNode errNode = xmlDoc.SelectSingleNode("/koperta/kategoria");
                if (errNode != null)
                {
                    foreach (XmlAttribute atrybut in errNode.Attributes)
                    {
                        if (atrybut.Name == "idKategoriiSklepu")
                        {
                            Wyjscie.Kategoria.IdKategoriiSklepowej = atrybut.Value.ToString();
                        }
                        else if (atrybut.Name == "rodzicSklepowy")
                        {
                            Wyjscie.Kategoria.RodzicSklepowy = atrybut.Value.ToString();
                        }
                    }

                    // An error value of 1 returns false with the komunikat attribute as ErrMsg; a
                    // missing komunikat attribute throws and is reported through the catch
                    // instead.
                    if (errNode.Attributes["error"].Value.ToString() == "1")
                    {
                        ret = false;
                        ErrMsg = errNode.Attributes["komunikat"].Value.ToString();
                    }
                    else
                    {
                        ErrMsg = "OK";
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                ret = false;
            }
            finally
            { }

            return ret;
        }

        /// <summary>
        /// Only PobierzKategorie maps to a URL; every other Metody value returns an empty string.
        /// The suffix is appended with no separator, so Url must already end as the service
        /// expects: for example, base/ becomes base/plik,2.htm with mod-rewrite, or base/?plik=2
        /// without it.
        /// </summary>
        virtual protected string GenerateUrl(Metody metoda, bool modrewrite)
        {
            if (metoda == Metody.PobierzKategorie)
            {
                if (modrewrite)
                    return Wejscie.Url + "plik,2.htm";
                else
                    return Wejscie.Url + "?plik=2";
            }
            else
                return string.Empty;
        }



    }
}
