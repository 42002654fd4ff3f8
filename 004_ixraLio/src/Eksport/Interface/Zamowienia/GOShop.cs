/*
 * Fetches orders from a remote shop service through a Connector. Pobierz logs in with the
 * credentials in Wejscie and requests order XML, either with no date or from the stored date. It
 * cleans the text, loads it into Wyjscie.xmlDoc and turns it into Wyjscie.ListaZam through
 * Serializacja.Zam. The constructor creates every collection and settings object, so members can
 * be used without null checks. Check compares order numbers against CurrentOrders and ErpOrders,
 * while most other interface members log a warning or set ErrMsg and return false or an empty
 * list.
 */
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.objekty;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using ixraLio.pl.goshop.emo.www;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    class GOShop : IZamowienia
    {
        #region IZamowienia

        /// <summary>
        /// Holds the URL, login, password, shop id and order start date that Pobierz reads.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Receives both the loaded XML document and the deserialized order list from Pobierz.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Collects warnings and caught exceptions instead of throwing them, so callers must read
        /// it after each call.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        public string ErrMsg { get; set; }
        public List<Data.zamowienia> CurrentOrders { get; set; }
        public List<ERPOrders> ErpOrders { get; set; }
        public bool IsReceipts() { return false; }

        public List<Invoice> GetReturns()
        {
            // Each call adds another warning entry, so repeated calls grow evLog.
            evLog.Add(new EventLogHelper() { ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.", ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Warning });
            return new List<Invoice>();
        }

        public bool IsSendOrderFile() { return false; }
        public List<Series> GetSeries()
        {
            // Always one series: Id 0, name "Brak", empty Documents.
            return new List<Series>() {
                new Series()
            {
                  Id = 0,
                   Name = "Brak",
                    Documents =string.Empty
            }
            };
        }
        public bool SetReceipt(InputReceipt input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Warning, ShopId = Wejscie.IdUstawienia });
            return false;
        }
        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Warning, ShopId = Wejscie.IdUstawienia });
            return false;
        }
        public bool SetInvoice(InputInvoice input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Warning, ShopId = Wejscie.IdUstawienia });
            return false;
        }
        public bool IsInvoice() { return false; }
        public bool IsAddInvoice() { return false; }
        public List<Invoice> GetInvoice() { return new List<Invoice>(); }
        public List<Order> GetReceipts() { return new List<Order>(); }

        #endregion

        #region Init
        public GOShop()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }

        #endregion
        #region Metody

        public bool Pobierz()
        {
            ErrMsg = string.Empty;
            bool result = true;
            Connector goshop;
            try
            {
                goshop = new Connector();
                goshop.Url = Wejscie.Url;
                if (goshop.doAuth(Wejscie.Login, Wejscie.Pwd))
                {
                    string xmlString = string.Empty;
                    // An empty date or "0" selects the request that takes no date argument.
                    if (Wejscie.Zam.Data == string.Empty || Wejscie.Zam.Data == "0")
                    {
                        xmlString = goshop._specificS2sXml_WithoutOuterID();
                    }
                    else
                    {
                        DateTime n = DateTime.Now;
                        // An out argument is always assigned, so a failed parse (for example
                        // "abc") leaves n at DateTime.MinValue, not the DateTime.Now set above.
                        DateTime.TryParse(Wejscie.Zam.Data, out n);
                        xmlString = goshop._specificS2sXml_FromDate(n);
                    }

                    Wyjscie.xmlDoc = new XmlDocument();
                    // Whitespace nodes are kept as received rather than dropped during load.
                    Wyjscie.xmlDoc.PreserveWhitespace = true;
                    // Only a bare "&" is escaped; ones already written as entities are kept as sent.
                    xmlString = Regex.Replace(xmlString, "&(?!(?:amp|lt|gt|quot|apos|#[0-9]+|#x[0-9a-fA-F]+);)", "&amp;");
                    // The escaping must happen before LoadXml, because a bare ampersand makes
                    // LoadXml throw, which would end in the catch block with no orders.
                    Wyjscie.xmlDoc.LoadXml(zleZnaki.XmlString(xmlString.Trim()));
                    //DODANIE ZAMOWIEN DO LISTY WYJSCIOWEJ
                    Wyjscie.ListaZam = Serializacja.Zam(Wyjscie.xmlDoc);
                    // A non-empty ErrMsg from Serializacja.Zam marks failure, but the partly
                    // filled ListaZam stays in Wyjscie.
                    if (Wyjscie.ListaZam.ErrMsg != string.Empty)
                    {
                        result = false;
                        ErrMsg = Wyjscie.ListaZam.ErrMsg;
                    }
                }
                else
                {
                    ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.";
                    result = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions go only to evLog, so ErrMsg stays empty here even though the result
                // is false.
                result = false;
                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Błąd przy pobieraniu zamówien. Opis błędu: {0}", ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Error
                });
            }
            finally
            {
                goshop = null;
            }
            return result;
        }

        public bool Export(dok dok = null)
        {
            this.ErrMsg = "Metoda eksportu zamówień nie jest zaimplementowana!";
            return false;
        }

        public bool Remove(string doUsuniecia)
        {
            this.ErrMsg = "Metoda usuwania zamówień nie jest zaimplementowana!";
            return false;
        }

        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
            {
                // id is known to be non-null here, so the ?? 0 fallback is never used and the
                // id-aware overload gets the real value.
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id ?? 0, CurrentOrders, ErpOrders);
            }

            // Without an id, the check matches by number and prefix against the same two lists.
            return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);

        }

        #endregion

    }
}
