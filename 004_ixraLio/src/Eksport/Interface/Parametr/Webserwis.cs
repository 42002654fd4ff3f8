/*
 * Sends product parameters to a shop web service and reads them back, posting form fields through
 * NewWebservice and parsing XML replies whose root element is koperta. Callers fill Wejscie
 * (credentials, base URL, connection string, settings id and, for most calls, Parametr) before
 * calling any method. Each call builds its own NewWebservice, so no request state carries over
 * between calls. The upload methods return true only when the reply parses and holds no flagged
 * error element. Failures are appended to evLog instead of being thrown, and Pobierz merges paged
 * downloads into one list without duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ixraLio.Eksport.Shops;
using System.Web;
using ixraLio.Eksport.Interface.Parametr;
using System.Xml;
using ixraLio.ERP;
using lormeVan;
using bralaVik.Helpers.New;
using ixraLio.ERP.web;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Parametr
{
    internal class Webserwis : IParametr
    {

        /// <summary>
        /// Error entries from every method accumulate here and are never cleared by this class, so
        /// one instance collects the log of all its calls until the caller reads or resets it.
        /// </summary>
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }

        #region Input/Output

        /// <summary>
        /// Url is joined directly with the page name, e.g. a Url ending in "/" plus "plik,243.htm",
        /// so it must already end with whatever separator the service expects.
        /// </summary>
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }
        #endregion

        #region Konstruktory

        /// <summary>
        /// Both ends and the log list are created up front so a caller can set Wejscie fields right
        /// after construction.
        /// </summary>
        public Webserwis()
        {
            Wejscie = new input();
            Wyjscie = new output();

            evLog = new List<EventLogHelper>();
        }

        #endregion

        /// <summary>
        /// Uploads the one parameter held in Wejscie.Parametr as separate form fields. The result
        /// is true only when the transport succeeded, the body is XML and no przy element carries
        /// error='1'.
        /// </summary>
        public bool Dokladnie()
        {
            bool result = false;

            NewWebservice webservice = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);

            // Every request of this class starts with these two credential fields.
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "auth_user", paramValue = Wejscie.Login });
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "auth_pwd", paramValue = Wejscie.Pwd });
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "p_PN", paramValue = Wejscie.Parametr.Symbol });
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "parametr", paramValue = Wejscie.Parametr.Nazwa });
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "wartosc", paramValue = Wejscie.Parametr.Wartosc });
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "plikUpload", paramValue = Wejscie.Parametr.plikUpload });
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "dystrybutor", paramValue = Wejscie.Parametr.Dystrybutor });
            // Form values are strings, so the application id is converted to text.
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "p_Aplikacja", paramValue = this.Wejscie.AplikacjaID.ToString() });

            // Same page as Szybko and Pobierz; the list overload reaches it through GenerateUrl
            // instead.
            NewWebservice.Msg wynik = webservice.POST(Wejscie.Url + "plik,243.htm");

            string body = wynik.BodyStr;
            

            // A transport error skips parsing entirely and is logged with the message reported by
            // NewWebservice.
            if (!wynik.Error)
            {
                try
                {
                    XmlDocument xmldoc = new XmlDocument();
                    // An empty or non-XML body makes LoadXml throw, and the catch below logs it as
                    // an XML mismatch of type Other.
                    xmldoc.LoadXml(body);

                    // Only direct przy children of the koperta root whose error attribute is
                    // exactly '1' count as errors. Any other reply shape, including one without
                    // przy elements, is treated as success.
                    XmlNodeList nodeElementError = xmldoc.SelectNodes("/koperta/przy[@error='1']");


                    if (nodeElementError != null && nodeElementError.Count > 0)
                    {
                        result = false;
                        foreach (XmlNode node in nodeElementError)
                        {
                            // Both msg and name are required on a flagged element. If one is
                            // missing, the indexer returns null and the dereference throws, which
                            // ends up in the catch below.
                            string msg = node.Attributes["msg"].Value.ToString();

                            string name = node.Attributes["name"].Value.ToString();

                            result = false;
                            if (evLog != null)
                            {
                                // One entry per flagged element, so three errors yield three
                                // entries. msg fills the "Akcja" slot and name the "Błąd" slot.
                                evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas wysyłaniu parametrów produktu. {0} Akcja: {1}{0}. Błąd: {2}", Environment.NewLine, msg, name), ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Shop });
                            }
                        }
                    }
                    else
                    {
                        result = true;
                    }
                }
                catch (Exception ex)
                {
                    result = false;
                    evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas wysyłaniu parametrów produktu. Brak zgodności z XML. Opis błędu: {0}", ex.Message), ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = bralaVik.Helpers.New.EventType.Other });
                }
            }
            else
            {
                result = false;
                evLog.Add(new EventLogHelper { ErrMsg = "Błąd przy wysyłaniu cech produktów. Opis: " + wynik.ErrMsg, ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Shop });
            }

            return result;
        }

        /// <summary>
        /// Batch variant: the whole list goes as one JSON field with nowaMetoda=1, plus the
        /// DeleteParamsOnUpdate setting as text. Reply handling is the same as in the single
        /// overload.
        /// </summary>
        public bool Dokladnie(List<ERP.web.ParametrHelper> parametry)
        {
            bool result = false;


            // SerializeObject already returns a string, so ToString changes nothing. An empty list
            // serializes to "[]" and is still posted.
            var json_parametry = JsonConvert.SerializeObject(parametry).ToString();

            NewWebservice webservice = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "auth_user", paramValue = Wejscie.Login });
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "auth_pwd", paramValue = Wejscie.Pwd });
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "parametry", paramValue = json_parametry });
            // plikUpload is still read from Wejscie.Parametr, so that object must be set even when
            // sending a list.
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "plikUpload", paramValue = Wejscie.Parametr.plikUpload });
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "nowaMetoda", paramValue = "1" });
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "p_DeleteParams", paramValue = Wejscie.DeleteParamsOnUpdate.ToString() });

            // The address comes from GenerateUrl, which a derived class can override.
            NewWebservice.Msg wynik = webservice.POST(this.GenerateUrl(Metody.DodajParametry));

            string body = wynik.BodyStr;

            if (!wynik.Error)
            {
                try
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.LoadXml(body);

                    XmlNodeList nodeElementError = xmldoc.SelectNodes("/koperta/przy[@error='1']");


                    if (nodeElementError != null && nodeElementError.Count > 0)
                    {
                        result = false;
                        foreach (XmlNode node in nodeElementError)
                        {
                            string msg = node.Attributes["msg"].Value.ToString();

                            string name = node.Attributes["name"].Value.ToString();

                            result = false;
                            evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas wysyłaniu parametrów produktu. {0} Akcja: {1}{0}. Błąd: {2}", Environment.NewLine, msg, name), ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Shop });
                        }
                    }
                    else
                    {
                        result = true;
                    }
                }
                catch (Exception ex)
                {
                    result = false;
                    evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas wysyłaniu parametrów produktu. Brak zgodności z XML. Opis błędu: {0}", ex.Message), ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = bralaVik.Helpers.New.EventType.Other });
                }
            }
            else
            {
                result = false;
                evLog.Add(new EventLogHelper { ErrMsg = "Błąd przy wysyłaniu cech produktów. Opis: " + wynik.ErrMsg, ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Shop });
            }

            return result;
        }

        /// <summary>
        /// Fast path: the caller's fragment is wrapped in a cechy element and posted with
        /// metoda=szybka. The fragment is inserted verbatim, so it must already be well-formed XML.
        /// </summary>
        public bool Szybko(string xmlString)
        {
            bool result = false;

            NewWebservice webservice = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "auth_user", paramValue = Wejscie.Login });
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "auth_pwd", paramValue = Wejscie.Pwd });
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "xml", paramValue = string.Format("<cechy>{0}</cechy>", xmlString) });
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "metoda", paramValue = "szybka" });
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "nowaMetoda", paramValue = "1" });

            NewWebservice.Msg wynik = webservice.POST(Wejscie.Url + "plik,243.htm");

            string body = wynik.BodyStr;

            // The transport error flag is not consulted here. A failed request's body goes
            // straight to LoadXml, and the failure surfaces through the catch as an XML mismatch.
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(body);

                XmlNodeList nodeElementError = xmldoc.SelectNodes("/koperta/przy[@error='1']");


                if (nodeElementError != null && nodeElementError.Count > 0)
                {
                    result = false;
                    foreach (XmlNode node in nodeElementError)
                    {
                        string msg = node.Attributes["msg"].Value.ToString();

                        string name = node.Attributes["name"].Value.ToString();

                        result = false;
                        evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas wysyłaniu parametrów produktu. {0} Akcja: {1}{0}. Błąd: {2}", Environment.NewLine, msg, name), ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Shop });
                    }
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                result = false;
                
                evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas wysyłaniu parametrów produktu. Brak zgodności z XML. Opis błędu: {0}", ex.Message), ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = bralaVik.Helpers.New.EventType.Other });
            }

            return result;
        }

        /// <summary>
        /// Downloads all parameters in two stages. First pobierzIle returns a count in
        /// /koperta/Ile, then one pobierz request is sent per index passed as limit. The result is
        /// empty when the count is missing, non-numeric, zero or the first reply fails to parse.
        /// </summary>
        public List<Parametr> Pobierz()
        {
            List<Parametr> PARAMETRS = new List<Parametr>();

            XmlNodeList nodeElements;

            string HTML = "";
            NewWebservice getwebservice = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            getwebservice.POSTParams.Add(new SendHelper.Params { paramName = "auth_user", paramValue = Wejscie.Login });
            getwebservice.POSTParams.Add(new SendHelper.Params { paramName = "auth_pwd", paramValue = Wejscie.Pwd });
            getwebservice.POSTParams.Add(new SendHelper.Params { paramName = "action", paramValue = "pobierzIle" });
            HTML = getwebservice.POST(Wejscie.Url + "plik,243.htm").BodyStr;

            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(HTML);
                XmlNode node = xmldoc.SelectSingleNode("/koperta/Ile");

                if (node != null)
                {
                    int ile = 0;
                    // TryParse leaves ile at 0 on non-numeric text, so the download loop is
                    // skipped.
                    int.TryParse(node.InnerText, out ile);

                    if (ile > 0)
                    {
                        // The bound is inclusive: for ile = 3 the loop sends limit 0, 1, 2 and 3,
                        // which is four requests.
                        for (int i = 0; i <= ile; i++)
                        {
                            HTML = "";
                            // A fresh NewWebservice per iteration keeps the previous page's fields
                            // from being sent again.
                            getwebservice = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                            getwebservice.POSTParams.Add(new SendHelper.Params { paramName = "auth_user", paramValue = Wejscie.Login });
                            getwebservice.POSTParams.Add(new SendHelper.Params { paramName = "auth_pwd", paramValue = Wejscie.Pwd });
                            getwebservice.POSTParams.Add(new SendHelper.Params { paramName = "action", paramValue = "pobierz" });
                            getwebservice.POSTParams.Add(new SendHelper.Params { paramName = "limit", paramValue = i.ToString() });
                            HTML = getwebservice.POST(Wejscie.Url + "plik,243.htm").BodyStr;

                            // A page that fails to parse is logged and the loop moves to the next
                            // index, keeping entries already collected.
                            try
                            {
                                XmlDocument xml = new XmlDocument();
                                xml.LoadXml(HTML);
                                nodeElements = xml.SelectNodes("/koperta/parametry/parametr");


                                if (nodeElements != null)
                                {
                                    foreach (XmlNode n in nodeElements)
                                    {

                                        Parametr par = new Parametr();
                                        // Values are trimmed, so " A" and "A" compare equal in the
                                        // duplicate check below. A missing attribute throws and
                                        // drops the rest of that page.
                                        par.Nazwa = n.Attributes["nazwa"].Value.ToString().Trim();
                                        par.Wartosc = n.Attributes["wartosc"].Value.ToString().Trim();
                                        par.Symbol = n.Attributes["symbol"].Value.ToString().Trim();

                                        // The duplicate check compares Symbol, Nazwa and Wartosc
                                        // with case-sensitive string equality against every stored
                                        // entry. For example, ("X","Kolor","Czarny") returned on
                                        // pages 0 and 1 is kept once. The cost grows with the
                                        // square of the entry count.
                                        if (PARAMETRS.Where(a => a.Symbol == par.Symbol && a.Nazwa == par.Nazwa && a.Wartosc == par.Wartosc).Count() == 0)
                                        {
                                            PARAMETRS.Add(par);
                                        }
                                    }
                                }
                                else
                                {
                                    evLog.Add(new EventLogHelper { ErrMsg = "Brak parametrów w sklepie", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Shop });
                                }
                            }
                            catch(Exception ex)
                            {
                                evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas wysyłaniu parametrów produktu. Brak zgodności z XML. Opis błędu: {0}", ex.Message), ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = bralaVik.Helpers.New.EventType.Other });
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Reached when the count reply cannot be parsed. The list returned is then still
                // empty.
                evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas wysyłaniu parametrów produktu. Brak zgodności z XML. Opis błędu: {0}", ex.Message), ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = bralaVik.Helpers.New.EventType.Other });
            }

            return PARAMETRS;
        }

        #region Procedury prywatne

        /// <summary>
        /// Konstruktor adresu URL na potrzeby zapytań do webservice na podstawie metod wykonywanych
        /// </summary>
        protected virtual string GenerateUrl(Metody metoda)
        {
            // The address is chosen per operation.
            switch (metoda)
            {
                case Metody.DodajParametry:
                    return this.Wejscie.Url + "plik,243.htm";

                // Operations without a mapping yield an empty string rather than throwing.
                default:
                    return string.Empty;
            }
        }

        #endregion
    }
}
