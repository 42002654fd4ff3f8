/*
 * Resolves invoice data against the InsERT Moria business objects reached through the connection
 * handle. The class also holds connection info, an error message, the untyped connection and
 * transaction objects and the input data, all as plain settable properties. The private helpers
 * turn a currency symbol into a Waluta record, falling back to the default PLN currency. They also
 * find or optionally create the assortment item for an invoice line and report the outcome in a
 * Message. Conn must hold a Uchwyt before either helper runs, because both cast it to one.
 */
using lormeVan.Set.Faktury;
using InsERT;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;
using System;
using System.Data;
using System.Linq;

namespace InvoicePrinting
{
    internal partial class InvoicePrinter : IFaktura
    {

        #region Definicja zmiennych lokalnych

        private lormeVan.Set.Zamowienia.ConnectionInfo connectionInfo;
        private string errorMessage;
        /// <summary>
        /// Stored untyped; FindCurrency and EnsureProduct cast it to Uchwyt to obtain business
        /// objects.
        /// </summary>
        private object connection;
        private object transaction;
        private lormeVan.Set.Connection.Wejcie input;

        public lormeVan.Set.Zamowienia.ConnectionInfo ConnectionInfo
        {
            get
            {
                return connectionInfo;
            }
            set
            {
                connectionInfo = value;
            }
        }

        public string ErrMsg
        {
            get
            {
                return errorMessage;
            }
            set
            {
                errorMessage = value;
            }
        }

        public object Conn
        {
            get
            {
                return connection;
            }
            set
            {
                connection = value;
            }
        }

        public object Trans
        {
            get
            {
                return transaction;
            }
            set
            {
                transaction = value;
            }

        }

        public lormeVan.Set.Connection.Wejcie Dane
        {
            get
            {
                return input;
            }
            set
            {
                input = value;
            }
        }

        #endregion
        #region Prywatne

        /// <summary>
        /// Returns the currency whose Symbol equals the upper-cased symbol when the symbol is in
        /// the accepted list, or the default PLN currency when it is not; any exception also ends
        /// in PLN.
        /// </summary>
        private Waluta FindCurrency(string symbol)
        {
            InsERT.Moria.Waluty.IWaluty iWaluty = null;
            try
            {


                // Eleven accepted codes read from the string table; a symbol outside this list
                // never reaches the currency query.
                string[] supportedCodes = new string[]
                {
                CurrencyCodes.StringTable.fUpaE7Qhvbw(-(-323946001) ^ 323983967),
                CurrencyCodes.StringTable.fUpaE7Qhvbw(-616257717 ^ 561248905 ^ -97009254),
                CurrencyCodes.StringTable.fUpaE7Qhvbw(-616257717 ^ 561248905 ^ -97009248),
                CurrencyCodes.StringTable.fUpaE7Qhvbw(~-690877845 ^ 690842104),
                CurrencyCodes.StringTable.fUpaE7Qhvbw(1672426503 ^ 1672456305),
                CurrencyCodes.StringTable.fUpaE7Qhvbw(~-690877845 ^ 690841876),
                CurrencyCodes.StringTable.fUpaE7Qhvbw(~894156283 ^ -894116210),
                CurrencyCodes.StringTable.fUpaE7Qhvbw(~1513223243 ^ -1513187552),
                CurrencyCodes.StringTable.fUpaE7Qhvbw(-(745832650) ^ -745806936),
                CurrencyCodes.StringTable.fUpaE7Qhvbw(-648024915 ^ -648056827),
                CurrencyCodes.StringTable.fUpaE7Qhvbw(-1543967706 ^ -1543999340)
                }


                ;

                string code = symbol;
                iWaluty = ((Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Waluty.IWaluty>();

                // Contains compares exactly, so the symbol's casing must match a list entry even
                // though the query below upper-cases it.
                if (supportedCodes.Contains(code))
                {
                    // FirstOrDefault gives null, not PLN, when an accepted code has no currency
                    // record in the database.
                    return iWaluty.Dane.Wszystkie().Where(w => w.Symbol == code.ToUpper()).FirstOrDefault();
                }
                else
                {

                    return iWaluty.DaneDomyslne.PLN;
                }
            }
            catch
            {
                // The handle is fetched again because the failure may have happened before iWaluty
                // was assigned.
                iWaluty = ((Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Waluty.IWaluty>();
                return iWaluty.DaneDomyslne.PLN;
            }
            finally
            {
                // Runs after the return value is already computed, so clearing the local does not
                // affect what is returned.
                iWaluty = null;
            }

        }

        /// <summary>
        /// Returns Result true with the Id of a matched or newly saved product. It returns Result
        /// false with Id 0 when nothing matches and onlyExisting is true, when the save fails, or
        /// when an exception is thrown.
        /// </summary>
        private Message EnsureProduct(Lines line, bool onlyExisting)
        {
            // These defaults mean a failed save leaves Id at 0 and Result false.
            lormeVan.Set.Faktury.Message message = new Message() { Msg = string.Empty, Result = false, StackTrace = string.Empty, Id = 0 };
            Asortyment product = null;
            try
            {
                // Because && binds tighter than ||, the barcode test applies only when EAN is
                // non-empty, while a Symbol equal to SKU matches regardless. For example, with an
                // empty EAN and SKU "A1", the product with Symbol "A1" is returned, and the first
                // match wins.
                product = ((Uchwyt)this.Conn).PodajObiektTypu<InsERT.Moria.Asortymenty.IAsortymenty>().Dane.Wszystkie().Where(a => (!string.IsNullOrEmpty(line.EAN) && a.PodstawowaJednostkaMiaryAsortymentu.PodstawowyKodKreskowy.Kod == line.EAN || a.Symbol == line.SKU)).FirstOrDefault();
                if (product == null)
                {

                    if (onlyExisting == false)
                    {
                        InsERT.Moria.Asortymenty.IAsortymenty iAsortymenty = ((Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Asortymenty.IAsortymenty>();


                        // The line's unit text is mapped to a unit record, which becomes the new
                        // product's base unit.
                        JednostkaMiary unit = lormeVan.Set.Produkty.Nexo.GetJM(line.Unit, (Uchwyt)this.Conn);

                        // The using block disposes the business object after Zapisz, whether or
                        // not the save succeeded.
                        using (InsERT.Moria.Asortymenty.IAsortyment newProduct = iAsortymenty.Utworz())
                        {
                            newProduct.Dane.Symbol = line.SKU;
                            newProduct.Dane.Nazwa = line.Name;
                            newProduct.JednostkiMiary.DodajPodstawowaJednostkeMiary(unit);

                            if (!string.IsNullOrEmpty(line.EAN))
                            {

                                // The base unit must already be added by the previous call so that
                                // it can be fetched here to carry the barcode.
                                JednostkaMiaryAsortymentu jednostkaMiaryAsortymentu = newProduct.JednostkiMiary.PobierzPodstawowaJednostkaMiary();

                                // A barcode is attached and made primary only if the base unit has
                                // none yet.
                                if (jednostkaMiaryAsortymentu.PodstawowyKodKreskowy == null)
                                {
                                    KodKreskowy kodKreskowy = new KodKreskowy();
                                    kodKreskowy.Kod = line.EAN;
                                    jednostkaMiaryAsortymentu.KodyKreskowe.Add(kodKreskowy);
                                    jednostkaMiaryAsortymentu.PodstawowyKodKreskowy = kodKreskowy;
                                }

                            }

                            newProduct.Dane.SklepInternetowy = false;

                            InsERT.Moria.Asortymenty.IRodzajeAsortymentu iRodzajeAsortymentu = ((Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Asortymenty.IRodzajeAsortymentu>();
                            if (line.IsService == true)
                            {
                                newProduct.Dane.Rodzaj = iRodzajeAsortymentu.DaneDomyslne.Usluga;
                                // Services get batch splitting set to 0; goods keep the default.
                                newProduct.Dane.SposobRozbiciaNaPartie = 0;
                            }
                            else
                            {
                                newProduct.Dane.Rodzaj = iRodzajeAsortymentu.DaneDomyslne.Towar;
                            }

                            if (newProduct.Zapisz() == false)
                            {
                                message.Result = false;
                                // Each member error of each error adds one formatted fragment
                                // holding the SKU and the member key, so Msg accumulates them all.
                                foreach (var errorInfo in newProduct.Bledy)
                                {
                                    foreach (var memberError in errorInfo.MemberErrors)
                                    {
                                        message.Msg += string.Format(CurrencyCodes.StringTable.fUpaE7Qhvbw(-520388312 << 6 ^ 1054888988), line.SKU, memberError.Key);
                                    }
                                }
                            }
                            else
                            {
                                message.Id = newProduct.Dane.Id;
                                message.Result = true;
                                // The success text is read from the string table; Id is set from
                                // the saved record just above.
                                message.Msg = CurrencyCodes.StringTable.fUpaE7Qhvbw(-979879250 ^ -979886274);
                                message.StackTrace = string.Empty;
                            }
                        }
                    }
                    else
                    {
                        message.Result = false;
                        // Reports the missing SKU without attempting creation.
                        message.Msg = string.Format(CurrencyCodes.StringTable.fUpaE7Qhvbw(153743073 ^ 153625593), line.SKU);
                        message.StackTrace = string.Empty;
                        message.Id = 0;
                    }
                }
                else
                {
                    message.Result = true;
                    // The existing product's Id is returned and no data is modified.
                    message.Msg = CurrencyCodes.StringTable.fUpaE7Qhvbw(1762967477 ^ 1457435048 ^ 1070214029);
                    message.StackTrace = string.Empty;
                    message.Id = product.Id;


                }


            }
            catch (Exception ex)
            {
                // Exception text and stack trace are copied so the caller gets a failed Message
                // instead of the exception.
                message.Result = false;
                message.Msg = ex.Message;
                message.StackTrace = ex.StackTrace;
                message.Id = 0;
            }
            return message;
        }

        #endregion

    }
}
