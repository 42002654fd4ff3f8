/*
 * Links invoice-related operations to an InsERT Moria database through the session handle held in
 * Conn: it tags documents with custom flags, resolves currencies by symbol and finds or creates
 * assortment items for incoming order lines. Conn must hold a Uchwyt before AddFlag, getWaluta or
 * AddProduct run, since each casts it to obtain typed business objects through PodajObiektTypu.
 * AddFlag and AddProduct report outcomes as Message objects whose Result, Msg, Id and StackTrace
 * carry success, text and the affected record id, turning exceptions into failed results.
 */
using InsERT.Moria.ModelDanych;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using System;
using System.Collections.Generic;
using System.Linq;
using InsERT.Mox.ObiektyBiznesowe;
using System.Data;
using Msg = bralaVik.Helpers.Message;
using InsERT.Moria.Sfera;
using Newtonsoft.Json;
using lormeVan.Set.Produkty;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Waluty;
using Newtonsoft.Json.Linq;
using InsERT.Moria.Flagi;
using bralaVik;
using Newtonsoft.Json.Converters;
using HtmlAgilityPack;


namespace lormeVan.Set.Faktury
{
    partial class Nexo : IFaktura
    {
        object _urlAPI;
        Zamowienia.ConnectionInfo _connInfo;
        string _errMsg;
        object _conn;
        object _trans;
        Connection.Wejcie _dane;
        List<EndFiscal> isFiscal = new List<EndFiscal>();

        public object UrlAPI { get => _urlAPI; set => _urlAPI = value; }
        public Zamowienia.ConnectionInfo ConnectionInfo { get => _connInfo; set => _connInfo = value; }
        public string ErrMsg { get => _errMsg; set => _errMsg = value; }
        /// <summary>
        /// Typed as object but cast to Uchwyt wherever the database is used, so assigning any other
        /// type makes those casts throw InvalidCastException.
        /// </summary>
        public object Conn { get => _conn; set => _conn = value; }
        public object Trans { get => _trans; set => _trans = value; }

        public Connection.Wejcie Dane { get => _dane; set => _dane = value; }


        /// <summary>
        /// Writes an Information entry only when saveLog is true and a helper is supplied;
        /// otherwise nothing happens, so passing null disables logging.
        /// </summary>
        private void AddLogMessage(string description, EventLogHelper evLog, bool saveLog)
        {
            if (saveLog && evLog != null)
            {
                evLog.WriteEntry(description, EventType.Information);
            }
        }

        /// <summary>
        /// Assigns the custom flag input.FlagID to document input.DocumentId, choosing the object
        /// type from input.TypeDocument: 16 maps to DokumentZK, 2 and 21 to DokumentDS.
        /// </summary>
        public Msg AddFlag(FlagInput input)
        {
            Msg ret = new Msg() { Msg = "Didn't create flag.", Result = false };
            try
            {

                // Zero or negative flag ids are rejected before any database access.
                if (input.FlagID > 0)
                {
                    IFlagiWlasne flagiws = ((Uchwyt)Conn).PodajObiektTypu<IFlagiWlasne>();
                    // The flag is searched among all user flags by id; when none matches, the
                    // switch is skipped and the initial "Didn't create flag." result is returned.
                    FlagaWlasna flag = flagiws.Dane.Wszystkie().Where(x => x.Id == input.FlagID).FirstOrDefault();

                    if (flag != null)
                    {
                        switch (input.TypeDocument)
                        {
                            // zamówienie od klienta i faktura sprzedaży
                            case 16:
                                flagiws.NadajFlage(flag.Id, typeof(DokumentZK), input.DocumentId);
                                // Success is reported as true; with an unknown type or a missing
                                // flag Result stays false and Msg keeps the initial text.
                                ret.Result = true;
                                ret.Msg = "Nadano flagę.";
                                break;
                            case 2:
                            case 21:
                                flagiws.NadajFlage(flag.Id, typeof(DokumentDS), input.DocumentId);
                                ret.Result = true;
                                ret.Msg = "Nadano flagę.";
                                break;
                            default:
                                break;
                        }
                    }

                }
                else
                {
                    ret.Msg = "Zła wartość flagi.";
                    ret.Result = false;
                }

            }
            catch (Exception ex)
            {
                // Exceptions from the lookup or from NadajFlage are reported in Msg with Result
                // false instead of propagating to the caller.
                ret.Msg = "Błąd: " + ex.Message;
                ret.Result = false;
            }
            return ret;
        }

        /// <summary>
        /// Returns a fixed message without touching the database: Result is always false and Id 0,
        /// and dokID appears only inside the text, so Result cannot be used to tell success from
        /// failure.
        /// </summary>
        public Msg SetPZ(int dokID)
        {
            return new Msg()
            {
                Msg = "Prawdopodobnie utworzono dokument PZ - API nie zwraca informacji o ew. błędach. ID: " + dokID,
                Result = false,
                Id = 0,
                StackTrace = string.Empty
            };
        }

        /// <summary>
        /// Resolves a currency symbol case-insensitively against a fixed list of eighteen symbols;
        /// a symbol outside the list falls back to the default PLN record, e.g. "huf" gives PLN
        /// while "eur" looks up the record whose Symbol is EUR.
        /// </summary>
        Waluta getWaluta(string waluta)
        {
            string[] wTab = null;
            IWaluty wal = null;
            Waluta ret = null;

            try
            {

                if (wTab == null)
                {
                    wTab = ("PLN;USD;EUR;GBP;DKK;CHF;SEK;NOK;JPY;CZK;RUB;RON;BGN;UAH;BYN;INR;BRL;XDR").Split(';');
                }
                wal = ((Uchwyt)Conn).PodajObiektTypu<IWaluty>();
                // Both the list check and the lookup below compare against ToUpper, so "usd"
                // matches USD; a null argument ends in PLN through the catch.
                if (wTab.Contains(waluta.ToUpper()))
                {
                    // A listed symbol with no matching record in the database yields null here,
                    // not PLN.
                    ret = wal.Dane.Wszystkie().FirstOrDefault(x => x.Symbol == waluta.ToUpper());
                }
                else
                {
                    ret = wal.DaneDomyslne.PLN;
                }
            }
            catch
            {
                // On any failure the currency service is fetched again and PLN is returned.
                wal = ((Uchwyt)Conn).PodajObiektTypu<IWaluty>();
                ret = wal.DaneDomyslne.PLN;
            }
            finally
            {
                wal = null;
            }
            return ret;
        }

        /// <summary>
        /// Returns the id of the assortment item matching an order line, creating one from the line
        /// when none exists and blockIfNotExist is false; with blockIfNotExist true a missing item
        /// is a failure with Id 0.
        /// </summary>
        Message AddProduct(Lines l, bool blockIfNotExist)
        {
            Message ret = new Message() { Msg = string.Empty, Result = false, StackTrace = string.Empty, Id = 0 };
            Asortyment exE = null;

            IAsortyment asrt;
            JednostkaMiary jm;
            IRodzajeAsortymentu rodzaj = null;

            try
            {
                // An item matches when the line has a non-empty EAN equal to its base unit's
                // primary barcode, or when its Symbol equals the SKU; the first match wins. For
                // example, with an empty EAN and SKU "A1", only an item with Symbol "A1" can
                // match.
                exE = ((Uchwyt)Conn).PodajObiektTypu<IAsortymenty>().Dane.Wszystkie()
                .FirstOrDefault(x =>
                    (!String.IsNullOrEmpty(l.EAN) &&
                    (x.PodstawowaJednostkaMiaryAsortymentu.PodstawowyKodKreskowy.Kod == l.EAN))
                    || (x.Symbol == l.SKU)
                );

                if (exE == null)
                {
                    if (!blockIfNotExist)
                    {
                        IAsortymenty asorts = ((Uchwyt)Conn).PodajObiektTypu<IAsortymenty>();
                        // The unit is resolved from the line's unit text by the product module's
                        // GetJM and becomes the new item's single base unit.
                        jm = Produkty.Nexo.GetJM(l.Unit, (Uchwyt)Conn);
                        // The using block disposes the business object after the save attempt,
                        // whether or not Zapisz succeeds.
                        using (asrt = asorts.Utworz())
                        {
                            asrt.Dane.Symbol = l.SKU;
                            asrt.Dane.Nazwa = l.Name;
                            asrt.JednostkiMiary.DodajPodstawowaJednostkeMiary(jm);
                            if (!String.IsNullOrEmpty(l.EAN))
                            {
                                JednostkaMiaryAsortymentu jmaz = asrt.JednostkiMiary.PobierzPodstawowaJednostkaMiary();
                                // The EAN is added and made primary only when the base unit has no
                                // primary barcode yet, so an existing one is not replaced here.
                                if (jmaz.PodstawowyKodKreskowy == null)
                                {
                                    KodKreskowy kzk = new KodKreskowy();
                                    kzk.Kod = l.EAN;
                                    jmaz.KodyKreskowe.Add(kzk);
                                    jmaz.PodstawowyKodKreskowy = kzk;
                                }
                            }
                            asrt.Dane.SklepInternetowy = false;

                            rodzaj = ((Uchwyt)Conn).PodajObiektTypu<IRodzajeAsortymentu>();

                            // jeżeli usługa to bez partii na potrzeby FIFO
                            if (l.IsService)
                            {
                                asrt.Dane.Rodzaj = rodzaj.DaneDomyslne.Usluga;
                                asrt.Dane.SposobRozbiciaNaPartie = 0;
                            }
                            else
                            {
                                asrt.Dane.Rodzaj = rodzaj.DaneDomyslne.Towar;
                            }

                            // When saving fails, Msg collects one line per member error key across
                            // all errors, each tagged with the SKU, and Id stays 0; on success Id
                            // carries the new item's id.
                            if (!asrt.Zapisz())
                            {
                                ret.Result = false;
                                foreach (var err in asrt.Bledy)
                                {
                                    foreach (var item in err.MemberErrors)
                                    {
                                        ret.Msg += String.Format("SKU: {0} Błędy: {1}\r\n", l.SKU, item.Key);
                                    }
                                }
                            }
                            else
                            {
                                ret.Id = asrt.Dane.Id;
                                ret.Result = true;
                                ret.Msg = "Utworzono nowy produkt";
                                ret.StackTrace = string.Empty;
                            }
                        }
                    }
                    else
                    {
                        ret.Result = false;
                        ret.Msg = String.Format("Nie istnieje produkt o SKU = {0}", l.SKU);
                        ret.StackTrace = string.Empty;
                        ret.Id = 0;
                    }
                }
                else
                {
                    ret.Result = true;
                    ret.Msg = "Produkt istnieje.";
                    ret.StackTrace = string.Empty;
                    ret.Id = exE.Id;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including those raised by the lookup query, become a failed result
                // carrying the exception message and stack trace.
                ret.Result = false;
                ret.Msg = ex.Message;
                ret.StackTrace = ex.StackTrace;
                ret.Id = 0;
            }
            return ret;
        }
    }
}
