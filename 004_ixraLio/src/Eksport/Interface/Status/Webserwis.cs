/*
 * Talks to a shop's XML web service over HTTP POST, both to fill setting lists and to push order
 * status changes. Every method builds a fresh NewWebservice from Wejscie.ConnStrEmo and
 * Wejscie.IdUstawienia. It posts the login, the password, a DebugMode flag and the fields that
 * method needs, then reads the reply as an XML document rooted at koperta. The list getters put a
 * placeholder first and add one ShopStatus for each child node whose id is nonzero. Wyslij,
 * WyslijKoniec and WyslijFlaga count an error element equal to "0" as success. Failures are not
 * thrown to the caller but go into ErrMsg, which is overwritten and not reset, so text from an
 * earlier call stays until a later failure replaces it.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using System; 
using System.Collections.Generic; 
using System.Xml; 

namespace ixraLio.Eksport.Interface.Status
{
    /// <summary>
    /// Implements IStatus. The caller must fill Wejscie (URL, login, password, Status and options)
    /// before calling any method, because every request reads from it.
    /// </summary>
    class Webserwis : IStatus
    {
        #region Interface Properties
        /// <summary>
        /// Input for every call. Url is the base that GenerateUrl and the fixed paths are appended
        /// to, Login and Pwd go out as auth_user and auth_pwd, and Status carries the order fields
        /// sent by the Wyslij methods.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Holds the last failure text, which comes from XML parsing, the service's msg element or
        /// the transport layer. Methods set it on failure but leave it as it is on success.
        /// </summary>
        public String ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        #endregion Interface Properties

        /// <summary>
        /// Starts with empty input and output objects, an empty error text and an empty event list,
        /// so Wejscie has to be filled before any request is made.
        /// </summary>
        public Webserwis()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.ErrMsg = String.Empty;
            this.evLog = new List<EventLogHelper>();
        }

        #region Interface Methods
        /// <summary>
        /// Returns the order sources. The placeholder with Id 0 comes first, then one entry for
        /// each /koperta/zrodla/zrodlo node, with its id attribute used both as Id and as the SKU
        /// text.
        /// </summary>
        public List<ShopStatus> GETChannels()
        {
            List<ShopStatus> retIszablonyDokumentow = new List<ShopStatus>();
            retIszablonyDokumentow.Add(new ShopStatus { Id = 0, SKU = "0", Name = "Brak obsługi" });
            NewWebservice ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            ws.POSTParams.Add(new SendHelper.Params { paramName = "auth_user", paramValue = this.Wejscie.Login });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "auth_pwd", paramValue = this.Wejscie.Pwd });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "DebugMode", paramValue = this.Wejscie.DebugMode ? "1" : "0" });
            // The POST runs outside the try block, so the catch below handles only failures in XML
            // loading and attribute parsing.
            String PobierzStatus = ws.POST(GenerateUrl(Metody.PobierzZrodlaZamowien)).BodyStr;
            try
            {
                XmlDocument XMLdoc = new XmlDocument();
                XMLdoc.LoadXml(PobierzStatus);

                XmlNode error = XMLdoc.SelectSingleNode("/koperta/error");
                foreach (XmlNode node in XMLdoc.SelectNodes("/koperta/zrodla/zrodlo"))
                {
                    // A node with id 0 is skipped so it cannot duplicate the placeholder.
                    // Int32.Parse throws on a non-numeric id, and a missing id or nazwa attribute
                    // throws on .Value. Either case ends the loop, and the entries added so far
                    // are kept.
                    if (Int32.Parse(node.Attributes["id"].Value.ToString()) != 0)
                    {
                        retIszablonyDokumentow.Add(new ShopStatus { Id = Int32.Parse(node.Attributes["id"].Value.ToString()), Name = node.Attributes["nazwa"].Value.ToString(), SKU = node.Attributes["id"].Value.ToString() });
                    }
                }
            }
            catch (Exception ex)
            {
                // The partly filled list is still returned; ErrMsg is then the only sign that the
                // reply was not fully read.
                this.ErrMsg = ex.Message;
            }

            return retIszablonyDokumentow;
        }

        /// <summary>
        /// This service has no tag support, so only the placeholder entry is returned.
        /// </summary>
        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = String.Empty, Name = "Brak obsługi" } };
        }

        /// <summary>
        /// Follows the same steps as GETChannels against the deliveries endpoint and reads
        /// /koperta/dostawy/dostawa nodes; SKU stays empty for these entries.
        /// </summary>
        public List<ShopStatus> GETDeliveries()
        {
            List<ShopStatus> retIszablonyDokumentow = new List<ShopStatus>();
            retIszablonyDokumentow.Add(new ShopStatus { Id = 0, SKU = String.Empty, Name = "Brak obsługi" });
            NewWebservice ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            ws.POSTParams.Add(new SendHelper.Params { paramName = "auth_user", paramValue = this.Wejscie.Login });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "auth_pwd", paramValue = this.Wejscie.Pwd });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "DebugMode", paramValue = this.Wejscie.DebugMode ? "1" : "0" });
            String PobierzStatus = ws.POST(GenerateUrl(Metody.PobierzDostawyZamowien)).BodyStr;
            try
            {
                XmlDocument XMLdoc = new XmlDocument();
                XMLdoc.LoadXml(PobierzStatus);

                XmlNode error = XMLdoc.SelectSingleNode("/koperta/error");
                foreach (XmlNode node in XMLdoc.SelectNodes("/koperta/dostawy/dostawa"))
                {
                    if (Int32.Parse(node.Attributes["id"].Value.ToString()) != 0)
                    {
                        retIszablonyDokumentow.Add(new ShopStatus { Id = Int32.Parse(node.Attributes["id"].Value.ToString()), Name = node.Attributes["nazwa"].Value.ToString(), SKU = String.Empty });
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
            }
            return retIszablonyDokumentow;
        }

        /// <summary>
        /// Prices are not supported here, so only the placeholder entry is returned.
        /// </summary>
        public List<ShopStatus> GETPrices()
        {
           return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = String.Empty, Name = "Brak obsługi" } };
        }

        /// <summary>
        /// Follows the same steps against the payments endpoint and reads
        /// /koperta/platnosci/platnosc nodes. For example, nodes with ids 0, 3 and 7 give entries 0
        /// (the placeholder), 3 and 7.
        /// </summary>
        public List<ShopStatus> GETPayments()
        {
            List<ShopStatus> retIszablonyDokumentow = new List<ShopStatus>();
            retIszablonyDokumentow.Add(new ShopStatus { Id = 0, SKU = String.Empty, Name = "Brak obsługi" });
            NewWebservice ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            ws.POSTParams.Add(new SendHelper.Params { paramName = "auth_user", paramValue = this.Wejscie.Login });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "auth_pwd", paramValue = this.Wejscie.Pwd });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "DebugMode", paramValue = this.Wejscie.DebugMode ? "1" : "0" });
            String PobierzStatus = ws.POST(GenerateUrl(Metody.PobierzPlatnosciZamowien)).BodyStr;
            try
            {
                XmlDocument XMLdoc = new XmlDocument();
                XMLdoc.LoadXml(PobierzStatus);

                XmlNode error = XMLdoc.SelectSingleNode("/koperta/error");
                foreach (XmlNode node in XMLdoc.SelectNodes("/koperta/platnosci/platnosc"))
                {
                    if (Int32.Parse(node.Attributes["id"].Value.ToString()) != 0)
                    {
                        retIszablonyDokumentow.Add(new ShopStatus { Id = Int32.Parse(node.Attributes["id"].Value.ToString()), Name = node.Attributes["nazwa"].Value.ToString(), SKU = String.Empty });
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
            }
            return retIszablonyDokumentow;
        } 

        /// <summary>
        /// Maps each Metody value to a path that is appended to Wejscie.Url as is, so Url must
        /// already end where a path can follow. Status change and flag change share one endpoint
        /// and are told apart by the action parameter the caller posts. Any value not listed gives
        /// an empty string. Because the method is virtual, a subclass can point the requests at
        /// other paths.
        /// </summary>
        protected virtual String GenerateUrl(Metody metoda)
        {
            switch (metoda)
            {
                case Metody.PobierzStatusyZamowien: return this.Wejscie.Url + "plik,235.htm";
                case Metody.PobierzZrodlaZamowien: return this.Wejscie.Url + "plika,235,sources.htm";
                case Metody.PobierzDostawyZamowien: return this.Wejscie.Url + "plika,235,deliveries.htm";
                case Metody.PobierzPlatnosciZamowien: return this.Wejscie.Url + "plika,235,payments.htm";
                case Metody.ZamowienieZmienStatus: return this.Wejscie.Url + "plik,4.htm";
                case Metody.ZamowienieZmienFlaga: return this.Wejscie.Url + "plik,4.htm";
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Posts action=status with the order id, document key, target status id, message, document
        /// number, database name, email flag and no-status flag, then returns whether the service
        /// accepted the change.
        /// </summary>
        public Boolean Wyslij()
        {
            Boolean retBoolean = false;
            NewWebservice ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            ws.POSTParams.Add(new SendHelper.Params { paramName = "auth_user", paramValue = this.Wejscie.Login });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "auth_pwd", paramValue = this.Wejscie.Pwd });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "action", paramValue = "status" });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "dok_Id", paramValue = this.Wejscie.Status.OrderId.ToString() });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "dok_KluczObcy", paramValue = this.Wejscie.Status.DokumentSubiekt.ToString() });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "dok_Status", paramValue = this.Wejscie.Status.Id.ToString() });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "komunikat", paramValue = this.Wejscie.Status.Komunikat });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "dok_Numer", paramValue = this.Wejscie.Status.DokumnetSubiektNumer });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "dbName", paramValue = this.Wejscie.DBName });
            // bool.ToString gives True or False, which is lowered here to true or false.
            // bezStatusu and DebugMode, by contrast, are sent as 1 or 0.
            ws.POSTParams.Add(new SendHelper.Params { paramName = "czyWyslanoEmail", paramValue = this.Wejscie.Status.czyWyslanoEmail.ToString().ToLower() });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "bezStatusu", paramValue = this.Wejscie.Status.BezStatusu ? "1" : "0" });
            // The status updates take the debug flag from Wejscie.Opcje.CzyDebugMode, while the
            // list getters above read Wejscie.DebugMode.
            ws.POSTParams.Add(new SendHelper.Params { paramName = "DebugMode", paramValue = this.Wejscie.Opcje.CzyDebugMode ? "1" : "0" });
            NewWebservice.Msg retMsg = ws.POST(GenerateUrl(Metody.ZamowienieZmienStatus));
            String ret = retMsg.BodyStr;
            // On a transport error the body is not parsed, and ErrMsg gets a fixed prefix followed
            // by retMsg.ErrMsg.
            if (!retMsg.Error)
            {
                try
                {
                    XmlDocument XMLdoc = new XmlDocument();
                    XMLdoc.LoadXml(ret);

                    XmlNode error = XMLdoc.SelectSingleNode("/koperta/error");
                    // Success needs the error element to exist and to hold exactly "0". A missing
                    // element, "1" or " 0" with a leading space all count as failure.
                    if (error != null && error.InnerText == "0")
                    {
                        retBoolean = true;
                    }
                    else
                    {
                        retBoolean = false;
                        XmlNode msg = XMLdoc.SelectSingleNode("/koperta/msg");
                        // If the msg element is absent, ErrMsg is left unchanged and may still
                        // hold text from an earlier call.
                        if (msg != null) { this.ErrMsg = msg.InnerText; }
                    }
                }
                catch (Exception ex)
                {
                    retBoolean = false;
                    this.ErrMsg = ex.Message;
                }
            }
            else
            {
                retBoolean = false;
                this.ErrMsg = "Błąd podczas wysyłania informacji o przeniesienu zamówienia. " + retMsg.ErrMsg;
            }

            return retBoolean;
        }

        /// <summary>
        /// Sends the closing status update as action=status2 to the same endpoint as Wyslij. It
        /// adds the parcel number and leaves out the email and no-status flags. Unlike Wyslij it
        /// reads BodyStr directly, so a failed request shows up only as a body that does not parse
        /// or has no error 0.
        /// </summary>
        public Boolean WyslijKoniec()
        {
            Boolean retVal = false;
            NewWebservice ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            ws.POSTParams.Add(new SendHelper.Params { paramName = "auth_user", paramValue = this.Wejscie.Login });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "auth_pwd", paramValue = this.Wejscie.Pwd });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "action", paramValue = "status2" });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "dok_Id", paramValue = this.Wejscie.Status.OrderId.ToString() });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "dok_KluczObcy", paramValue = this.Wejscie.Status.DokumentSubiekt.ToString() });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "dok_Status", paramValue = this.Wejscie.Status.Id.ToString() });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "komunikat", paramValue = this.Wejscie.Status.Komunikat });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "dok_Numer", paramValue = this.Wejscie.Status.DokumnetSubiektNumer });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "dbName", paramValue = this.Wejscie.DBName });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "paczkaNumer", paramValue = this.Wejscie.Status.NumerPaczki });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "DebugMode", paramValue = this.Wejscie.Opcje.CzyDebugMode ? "1" : "0" });
            String ret = ws.POST(GenerateUrl(Metody.ZamowienieZmienStatus)).BodyStr;

            try
            {
                XmlDocument XMLdoc = new XmlDocument();
                XMLdoc.LoadXml(ret);

                XmlNode error = XMLdoc.SelectSingleNode("/koperta/error");
                if (error != null && error.InnerText == "0")
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                    XmlNode msg = XMLdoc.SelectSingleNode("/koperta/msg");
                    if (msg != null) { this.ErrMsg = msg.InnerText; }
                }
            }
            catch (Exception ex)
            {
                retVal = false;
                this.ErrMsg = ex.Message;
            }

            return retVal;
        }

        /// <summary>
        /// Posts action=flagi for a flag update. It sends no dok_Id and identifies the order by the
        /// document key and the shop order number, adding the Aktualizacja text and the realised
        /// flag as 1 or 0.
        /// </summary>
        public Boolean WyslijFlaga()
        {
            Boolean retVal = false;
            NewWebservice ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            ws.POSTParams.Add(new SendHelper.Params { paramName = "auth_user", paramValue = this.Wejscie.Login });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "auth_pwd", paramValue = this.Wejscie.Pwd });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "action", paramValue = "flagi" });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "dok_KluczObcy", paramValue = this.Wejscie.Status.DokumentSubiekt.ToString() });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "dok_Status", paramValue = this.Wejscie.Status.Id.ToString() });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "komunikat", paramValue = this.Wejscie.Status.Komunikat });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "dok_Numer", paramValue = this.Wejscie.Status.DokumnetSubiektNumer });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "dbName", paramValue = this.Wejscie.DBName });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "aktualizacja", paramValue = this.Wejscie.Status.Aktualizacja });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "dok_Realizacja", paramValue = this.Wejscie.Status.czyZrealizowano ? "1" : "0" });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "czyWyslanoEmail", paramValue = this.Wejscie.Status.czyWyslanoEmail.ToString().ToLower() });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "dok_NumerSklepu", paramValue = this.Wejscie.Status.OrderNumer });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "DebugMode", paramValue = this.Wejscie.Opcje.CzyDebugMode ? "1" : "0" });
            // ZamowienieZmienFlaga resolves to the same path as a status change; only the posted
            // action differs.
            String ret = ws.POST(GenerateUrl(Metody.ZamowienieZmienFlaga)).BodyStr;
            try
            {
                XmlDocument XMLdoc = new XmlDocument();
                XMLdoc.LoadXml(ret);

                XmlNode error = XMLdoc.SelectSingleNode("/koperta/error");
                if (error != null && error.InnerText == "0")
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                    XmlNode msg = XMLdoc.SelectSingleNode("/koperta/msg");
                    if (msg != null) { this.ErrMsg = msg.InnerText; }
                }
            }
            catch (Exception ex)
            {
                retVal = false;
                this.ErrMsg = ex.Message;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the shop's order statuses from /koperta/statusy/status. The placeholder is added
        /// after the request but still ends up first in the list.
        /// </summary>
        public List<ShopStatus> GETstatus()
        {
            List<ShopStatus> retIszablonyDokumentow = new List<ShopStatus>();
            NewWebservice ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            ws.POSTParams.Add(new SendHelper.Params { paramName = "auth_user", paramValue = this.Wejscie.Login });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "auth_pwd", paramValue = this.Wejscie.Pwd });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "DebugMode", paramValue = this.Wejscie.DebugMode ? "1" : "0" });
            String PobierzStatus = ws.POST(GenerateUrl(Metody.PobierzStatusyZamowien)).BodyStr;
            retIszablonyDokumentow.Add(new ShopStatus { Id = 0, SKU = String.Empty, Name = "Brak obsługi" });
            try
            {
                XmlDocument XMLdoc = new XmlDocument();
                XMLdoc.LoadXml(PobierzStatus);

                XmlNode error = XMLdoc.SelectSingleNode("/koperta/error");
                foreach (XmlNode node in XMLdoc.SelectNodes("/koperta/statusy/status"))
                {
                    if (Int32.Parse(node.Attributes["id"].Value.ToString()) != 0)
                    {
                        retIszablonyDokumentow.Add(new ShopStatus { Id = Int32.Parse(node.Attributes["id"].Value.ToString()), Name = node.Attributes["nazwa"].Value.ToString(), SKU = String.Empty });
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
            }

            return retIszablonyDokumentow;
        }

        /// <summary>
        /// Reads fulfilment times from a fixed path that is built directly, not through
        /// GenerateUrl, and puts a placeholder with SKU BRAK first.
        /// </summary>
        public List<ShopStatus> GETczasRealizacji()
        {
            List<ShopStatus> retIszablonyDokumentow = new List<ShopStatus>();
            retIszablonyDokumentow.Add(new ShopStatus { Id = 0, Name = "Brak ustawień", SKU = "BRAK" });

            NewWebservice ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            ws.POSTParams.Add(new SendHelper.Params { paramName = "auth_user", paramValue = this.Wejscie.Login });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "auth_pwd", paramValue = this.Wejscie.Pwd });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "DebugMode", paramValue = this.Wejscie.Opcje.CzyDebugMode ? "1" : "0" });
            String PobierzStatus = ws.POST(Wejscie.Url + "plik,9998.htm").BodyStr;

            try
            {
                XmlDocument XMLdoc = new XmlDocument();
                XMLdoc.LoadXml(PobierzStatus);

                XmlNode error = XMLdoc.SelectSingleNode("/koperta/error");
                foreach (XmlNode node in XMLdoc.SelectNodes("/koperta/statusy/status"))
                {
                    Int32 id = 0;
                    // TryParse turns a non-numeric id into 0, so that node is skipped rather than
                    // ending the loop as Int32.Parse does in the other getters. A missing
                    // attribute still throws and is caught below.
                    Int32.TryParse(node.Attributes["id"].Value.ToString(), out id);

                    if (id != 0)
                    {
                        // SKU is not set on these entries, so it keeps the ShopStatus default.
                        ShopStatus shopStatus = new ShopStatus();
                        shopStatus.Id = id;
                        shopStatus.Name = node.Attributes["nazwa"].Value.ToString();
                        retIszablonyDokumentow.Add(shopStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
            }

            return retIszablonyDokumentow;
        }

        /// <summary>
        /// Parses the same way as GETczasRealizacji, also reading status nodes, but from another
        /// fixed path, for product availability values.
        /// </summary>
        public List<ShopStatus> GETDostepnoscProduktow()
        {
            List<ShopStatus> retIszablonyDokumentow = new List<ShopStatus>();
            retIszablonyDokumentow.Add(new ShopStatus { Id = 0, Name = "Brak ustawień", SKU = "BRAK" });

            NewWebservice ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            ws.POSTParams.Add(new SendHelper.Params { paramName = "auth_user", paramValue = this.Wejscie.Login });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "auth_pwd", paramValue = this.Wejscie.Pwd });
            ws.POSTParams.Add(new SendHelper.Params { paramName = "DebugMode", paramValue = this.Wejscie.Opcje.CzyDebugMode ? "1" : "0" });
            String PobierzStatus = ws.POST(Wejscie.Url + "plik,9995.htm").BodyStr;

            try
            {
                XmlDocument XMLdoc = new XmlDocument();
                XMLdoc.LoadXml(PobierzStatus);

                XmlNode error = XMLdoc.SelectSingleNode("/koperta/error");
                foreach (XmlNode node in XMLdoc.SelectNodes("/koperta/statusy/status"))
                {
                    Int32 id = 0;
                    Int32.TryParse(node.Attributes["id"].Value.ToString(), out id);

                    if (id != 0)
                    {
                        ShopStatus shopStatus = new ShopStatus();
                        shopStatus.Id = id;
                        shopStatus.Name = node.Attributes["nazwa"].Value.ToString();
                        retIszablonyDokumentow.Add(shopStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
            }

            return retIszablonyDokumentow;
        }

        /// <summary>
        /// There is no change feed, so this always returns an empty list without a placeholder, as
        /// GETFields and GETSets do.
        /// </summary>
        public List<Order> GetChanges()
        {
            return new List<Order>();
        }

        public List<ShopStatus> GETFields()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETSets()
        {
            return new List<ShopStatus>();
        }
        #endregion Interface Methods
    }
}
