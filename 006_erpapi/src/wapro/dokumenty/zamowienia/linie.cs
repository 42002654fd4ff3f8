/*
 * Adds and removes order lines in the ERP database by calling stored procedures through a data
 * context built on a connection and transaction supplied by the caller. Before a line is added,
 * the article's kind is looked up and, for goods, its stock level too. One of two procedure
 * variants is then chosen by database version. For a currency other than PLN, prices are converted
 * with the most recent average rate before the line's date. Failures come back as false with the
 * exception text in ErrMsg, and the class never commits or rolls back the transaction itself.
 */
using subiekt_api.dok;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace erp_api.wapro.dokumenty.zamowienia
{
    public class linie : subiekt_api.dok.linie
    {
        /// <summary>
        /// Shared by every data context these methods create; the transaction is attached to each
        /// context so the procedure calls join the caller's unit of work.
        /// </summary>
        private SqlConnection conn;
        private SqlTransaction trans;

        private string queries;
        private string walutaSymbol;
        private DateTime dataDodania;
        /// <summary>
        /// Conversion factor passed unchanged to the add procedures; the constructor sets it to 1.
        /// </summary>
        private decimal ob_przelicznik;
        private string errMsg;

        /// <summary>
        /// Starts true, but each Dodaj call resets it and sets it true again only when the
        /// article's kind reads as "towar".
        /// </summary>
        private bool isProdukt;

        /// <summary>
        /// Defaults to "ZADA" and is passed only to the newer add procedure.
        /// </summary>
        private string typTransakcji;

        public string Queries
        {
            get { return this.queries; }
            set { this.queries = value; }
        }
        public string WalutaSymbol
        {
            get { return this.walutaSymbol; }
            set { this.walutaSymbol = value; }
        }
        public DateTime DataDodania
        {
            get { return this.dataDodania; }
            set { this.dataDodania = value; }
        }

        public decimal Ob_Przelicznik
        {
            get { return this.ob_przelicznik; }
            set { this.ob_przelicznik = value; }
        }

        public string ErrMsg
        {
            get { return this.errMsg; }
            set { this.errMsg = value; }
        }

        public bool IsProdukt
        {
            get{ return this.isProdukt; }
        }

        public string Typtransakcji
        {
            get { return this.typTransakcji; }
            set { this.typTransakcji = value; }
        }

        /// <summary>
        /// Only stores the connection and transaction; it neither opens the connection nor begins
        /// the transaction.
        /// </summary>
        public linie(SqlConnection conn, SqlTransaction trans)
        {
            this.queries = String.Empty;
            this.isProdukt = true;
            this.typTransakcji = "ZADA";

            this.conn = conn;
            this.trans = trans;

            this.Ob_Przelicznik = 1.0M;
        }

        #region Dodaj

        public override bool Dodaj()
        {
            bool ret = true;
            try
            {
                using (WaproDataContext context = new WaproDataContext(this.conn))
                {
                    context.Transaction = this.trans;

                    // The database version decides the procedure: 25.861 or higher uses the
                    // variant that also takes the transaction type.
                    decimal ver = sys.ZnajdzWersje(this.conn, this.trans);

                    // The reserved quantity is the full ordered quantity when Rezerwuj is set,
                    // otherwise zero, and it fills two procedure arguments.
                    decimal ob_Rezerwacja = this.Rezerwuj ? this.Ob_Ilosc : 0;

                    // Yields null when the article id is not found, which leaves the line marked
                    // as not a product with stock 0.
                    string rodzaj = context.ARTYKULs.Where(w => w.ID_ARTYKULU == this.Ob_TowId).Select(s => s.RODZAJ).FirstOrDefault();
                    decimal? naMagazynie = 0;

                    List<decimal> stany;

                    // Reset before the check so a value from an earlier call on the same object
                    // does not carry over.
                    this.isProdukt = false;

                    // The match ignores case and surrounding spaces, so " Towar " counts as goods.
                    if (rodzaj != null && rodzaj.ToLower().Trim() == "towar")
                    {
                        // An empty result makes FirstOrDefault return 0, so a missing stock row is
                        // sent as zero stock.
                        stany = context.ExecuteQuery<decimal>(@"SELECT STAN_MAGAZYNOWY FROM ARTYKUL WHERE ID_ARTYKULU = {0}", this.Ob_TowId).ToList();
                        if (stany != null)
                        {
                            naMagazynie = stany.FirstOrDefault();
                            this.isProdukt = true;
                        }
                    }

                    // An empty or unset symbol is treated the same as PLN. Only these values skip
                    // conversion, so any other text, even lower-case "pln", takes the currency
                    // path.
                    if (String.IsNullOrEmpty(this.WalutaSymbol) || this.WalutaSymbol == "PLN")
                    {
                        if (ver >= 25.861M)
                        {
                            // For PLN the prices go in as given and the two foreign-currency price
                            // slots are zero.
                            context.RM_DodajPozycjeZamowienia2(
                                0.0M,
                                this.Ob_DokId,
                                this.Ob_TowId,
                                this.Ob_VatId.ToString(),
                                this.Ob_Ilosc,
                                0.0M,
                                ob_Rezerwacja,
                                ob_Rezerwacja,
                                this.Ob_CenaNetto,
                                this.Ob_CenaBrutto,
                                0.0M, 0.0M,
                                this.Ob_Przelicznik,
                                this.Ob_Jm,
                                this.Ob_Rabat,
                                this.Ob_Opis, 0, 0,
                                0.0M,
                                naMagazynie,
                                this.Typtransakcji);
                        }
                        else
                        {
                            context.RM_DodajPozycjeZamowienia(
                                0.0M,
                                this.Ob_DokId,
                                this.Ob_TowId,
                                this.Ob_VatId.ToString(),
                                this.Ob_Ilosc,
                                0.0M,
                                ob_Rezerwacja,
                                ob_Rezerwacja,
                                this.Ob_CenaNetto,
                                this.Ob_CenaBrutto,
                                0.0M, 0.0M,
                                this.Ob_Przelicznik,
                                this.Ob_Jm,
                                this.Ob_Rabat,
                                this.Ob_Opis, 0, 0,
                                0.0M,
                                naMagazynie);
                        }
                    }
                    else
                    {
                        DateTime dataDodania;
                        // Going through the short date string drops the time of day; if parsing
                        // fails the value is DateTime.MinValue.
                        DateTime.TryParse(this.DataDodania.ToShortDateString(), out dataDodania);

                        // Example: 1 Jan 2000 has OLE date 36526, giving 72687.
                        int dataDodaniaInt = Convert.ToInt32(dataDodania.ToOADate()) + 36161;
                        // Only rate dates strictly before the line's date count, so a same-day
                        // rate is skipped. With no matching rate the result is null and the rate
                        // falls back to 1, leaving prices unconverted.
                        decimal kurs = (from dk in context.DATY_KURSOWs
                                        join kw in context.KURSY_WALUTs on dk.ID_DATY equals kw.ID_DATY
                                        where kw.SYM_WALUTY == this.WalutaSymbol
                                        && dk.DATA_NOT < dataDodaniaInt
                                        orderby dk.DATA_NOT descending
                                        select kw.KURS_SREDNI).FirstOrDefault().GetValueOrDefault(1.0M);
                        if (ver >= 25.861M)
                        {
                            // Converted prices fill the main price slots and the original prices
                            // the currency slots, so net 10 at rate 4.30 sends 43.00 and 10. The
                            // description slot receives an empty string here.
                            context.RM_DodajPozycjeZamowienia2(
                                0.0M,
                                this.Ob_DokId,
                                this.Ob_TowId,
                                this.Ob_VatId.ToString(),
                                this.Ob_Ilosc,
                                0.0M,
                                ob_Rezerwacja,
                                ob_Rezerwacja,
                                this.Ob_CenaNetto * kurs,
                                this.Ob_CenaBrutto * kurs,
                                this.Ob_CenaNetto,
                                this.Ob_CenaBrutto,
                                this.Ob_Przelicznik,
                                this.Ob_Jm,
                                this.Ob_Rabat,
                                String.Empty, 0, 0,
                                0.0M,
                                naMagazynie,
                                this.Typtransakcji);
                        }
                        else
                        {
                            context.RM_DodajPozycjeZamowienia(
                                0.0M,
                                this.Ob_DokId,
                                this.Ob_TowId,
                                this.Ob_VatId.ToString(),
                                this.Ob_Ilosc,
                                0.0M,
                                ob_Rezerwacja,
                                ob_Rezerwacja,
                                this.Ob_CenaNetto * kurs,
                                this.Ob_CenaBrutto * kurs,
                                this.Ob_CenaNetto,
                                this.Ob_CenaBrutto,
                                this.Ob_Przelicznik,
                                this.Ob_Jm,
                                this.Ob_Rabat,
                                String.Empty, 0, 0,
                                0.0M,
                                naMagazynie);
                        }
                    }

                    // Runs within the caller's transaction; nothing in this method commits it.
                    context.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so callers must check the return value. ErrMsg is
                // only written on failure, so after a success it keeps any earlier message.
                this.ErrMsg = ex.Message;
                ret = false;
            }

            return ret;
        }
        #endregion

        /// <summary>
        /// Removes every line of the given order one at a time through the delete procedure. An
        /// order with no lines calls nothing and still returns true.
        /// </summary>
        public bool UsunPozycjeZamowienie(int dokumentId)
        {
            bool ret = true;
            try
            {
                using (WaproDataContext context = new WaproDataContext(this.conn))
                {
                    context.Transaction = this.trans;

                    // ToList loads all line ids before the loop, so deleting rows cannot disturb
                    // the enumeration; the order id column is converted to int for the comparison.
                    foreach (decimal pozycjaId in context.POZYCJA_ZAMOWIENIAs.Where(w => Convert.ToInt32(w.ID_ZAMOWIENIA) == dokumentId).Select(s => s.ID_POZYCJI_ZAMOWIENIA).ToList())
                    {
                        context.RM_UsunPozycjeZamowienia(pozycjaId);
                    }

                    context.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Returns the id of the first line in the order that holds the given article, or 0 when
        /// there is none.
        /// </summary>
        private decimal SprawdzPozycje(WaproDataContext context, int dokumentId, int artykulId)
        {
            try
            {
                return context.POZYCJA_ZAMOWIENIAs.
                    Where(w => w.ID_ARTYKULU == artykulId && Convert.ToInt32(w.ID_ZAMOWIENIA) == dokumentId).
                    Select(s => s.ID_POZYCJI_ZAMOWIENIA).
                    FirstOrDefault();
            }
            catch (Exception)
            {
                // Zero here means both "not found" and "lookup failed", so callers cannot tell the
                // two apart.
                return 0;
            }
        }
    }
}
