/*
 * Reads and writes order records (ZAMOWIENIE and their items) through WaproDataContext, mostly by
 * calling its stored procedures. Every method opens its own context on the connection given to the
 * constructor and attaches the caller's transaction, so all work joins that transaction, and
 * nothing here commits or rolls it back. The caller sets the header values, then calls Dodaj to
 * create the order, which also fills Dok_Id. Zmien, UsunPozycje and ZatwierdzZam all work on an
 * order by id. Failures come back as false, -1 or an empty string rather than as exceptions.
 */
using subiekt_api.dok;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace erp_api.wapro.dokumenty.zamowienia
{
    public class dokument : subiekt_api.dok.dokument
    {
        /// <summary>
        /// Each method builds a new context on this connection and disposes it before returning, so
        /// no tracked entities are carried from one call to the next.
        /// </summary>
        private SqlConnection conn;
        private SqlTransaction trans;
        /// <summary>
        /// Backing field for ErrMsgWF. Only Dodaj and ZatwierdzZam store an exception message here;
        /// the other methods return false and leave it unchanged.
        /// </summary>
        private string tj;
        private decimal dok_FirmaId;
        /// <summary>
        /// Kept as text. Dodaj and Zmien overwrite it in place with "0" or "1" before it is sent to
        /// the database.
        /// </summary>
        private string dok_oblWgCen;
        private decimal dok_UzytkownikId;
        private string dok_Numer;
        /// <summary>
        /// Matched after trimming both sides against SYGNATURA in ZatwierdzZam to find the document
        /// type id.
        /// </summary>
        private string dok_Sygnatura;
        private string queries;

        public string ErrMsgWF 
        { 
            get 
            { 
                return tj; 
            } 
            set
            { 
                tj = value; 
            }
        }

        public decimal Dok_FirmaId
        {
            get
            {
                return dok_FirmaId;
            }
            set
            {
                dok_FirmaId = value;
            }
        }

        public string Dok_oblWgCen
        {
            get
            {
                return dok_oblWgCen;
            }
            set
            {
                dok_oblWgCen = value;
            }
        }

        public decimal Dok_UzytkownikId
        {
            get
            {
                return dok_UzytkownikId;
            }
            set
            {
                dok_UzytkownikId = value;
            }
        }

        public string Dok_Numer
        {
            get
            {
                return dok_Numer;
            }
            set
            {
                dok_Numer = value;
            }
        }

        public string Dok_Sygnatura
        {
            get
            {
                return dok_Sygnatura;
            }
            set
            {
                dok_Sygnatura = value;
            }
        }

        public string Queries
        {
            get { return queries; }
            set { queries = value; }
        }

        /// <summary>
        /// The strings start empty so that the ToLower and Trim calls on them cannot meet null,
        /// unless a setter later assigns null.
        /// </summary>
        public dokument(SqlConnection conn, SqlTransaction trans)
        {
            dok_oblWgCen = string.Empty;
            dok_Numer = string.Empty;
            dok_Sygnatura = string.Empty;
            queries = string.Empty;
            this.conn = conn;
            this.trans = trans;
        }

        /// <summary>
        /// Returns 1 when an order with this id exists and 0 when none does. Any query exception
        /// gives -1, so callers must test for all three values.
        /// </summary>
        public int SprawdzDok(int _id)
        {
            int ret = 0;
            try
            {
                using (WaproDataContext dc = new WaproDataContext(this.conn))
                {
                    dc.Transaction = this.trans;
                    if (dc.ZAMOWIENIEs.Where(x => x.ID_ZAMOWIENIA == _id).Count() > 0)
                        ret = 1;
                }
            }
            catch
            {
                ret = -1;
            }
            return ret;
        }

        /// <summary>
        /// Gives STAN_REALIZ only for an order whose STATUS_ZAM is the empty string. If no row
        /// matches, First throws and the catch returns an empty string, so a missing order and a
        /// failed query look the same.
        /// </summary>
        public string SprawdzStatusZam(int nrZam)
        {
            try
            {
                using (WaproDataContext dc = new WaproDataContext(this.conn))
                {
                    dc.Transaction = this.trans;
                    IQueryable<ZAMOWIENIE> db = dc.ZAMOWIENIEs.Where(z => (nrZam == z.ID_ZAMOWIENIA) && (z.STATUS_ZAM == ""));
                    return db.Select(z => z.STAN_REALIZ).First();
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        public override bool Dodaj()
        {
            bool result = true;
            try
            {
                using (WaproDataContext dc = new WaproDataContext(this.conn))
                {
                    DateTime dataUtworz;
                    // Round-trips the date through its short text form to drop the time of day.
                    // The whole OADate day count plus 36161 is the integer the procedures store;
                    // for example, OADate 45000 becomes 81161.
                    DateTime.TryParse(this.Dok_DataWyst.ToShortDateString(), out dataUtworz);
                    int data = Convert.ToInt32(dataUtworz.ToOADate()) + 36161;

                    // Only "true" in any letter case becomes "1"; every other value, including
                    // empty, becomes "0".
                    dok_oblWgCen = dok_oblWgCen.ToLower() == "true" ? "1" : "0";
                    dc.Transaction = this.trans;
                    dc.RM_DodajZamowienie(Dok_FirmaId, this.Dok_OdbiorcaId, this.Dok_MagId, 1, data, Dok_UzytkownikId, 0, dok_oblWgCen);
                    dc.SubmitChanges();
                    // The new order's id is not returned by the procedure. It is read back as the
                    // highest ID_ZAMOWIENIA visible inside the same transaction.
                    this.Dok_Id = dc.ZAMOWIENIEs.OrderByDescending(x => x.ID_ZAMOWIENIA).Select(z => Convert.ToInt32(z.ID_ZAMOWIENIA)).First();
                }
            }
            catch (Exception ex)
            {
                ErrMsgWF = ex.Message;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Static, so it needs no instance state. status_zam chooses whether STATUS_ZAM or
        /// STAN_REALIZ gets the text. If the id is unknown, nothing is changed and the result is
        /// still true.
        /// </summary>
        public static bool ZmienStatus(bool status_zam, string status, int dokId, SqlConnection conn, SqlTransaction trans)
        {
            bool result = true;
            try
            {
                using (WaproDataContext dc = new WaproDataContext(conn))
                {
                    dc.Transaction = trans;
                    ZAMOWIENIE zam = dc.ZAMOWIENIEs.Where(z => z.ID_ZAMOWIENIA == dokId).FirstOrDefault();
                    if (zam != null)
                    {
                        if (status_zam)
                            zam.STATUS_ZAM = status;
                        else
                            zam.STAN_REALIZ = status;
                        dc.SubmitChanges();
                    }
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }
        public override bool Zmien()
        {
            bool result = true;
            try
            {
                // Here only "false" in any letter case gives "0"; any other value, including
                // empty, gives "1".
                dok_oblWgCen = dok_oblWgCen.ToLower() == "false" ? "0" : "1";
                using (WaproDataContext dc = new WaproDataContext(this.conn))
                {
                    DateTime dataUtworz;
                    DateTime.TryParse(this.Dok_DataWyst.ToShortDateString(), out dataUtworz);
                    int data = Convert.ToInt32(dataUtworz.ToOADate()) + 36161;

                    dc.Transaction = this.trans;
                    // Single throws when no row or more than one row has Dok_Id. That failure
                    // returns false without setting ErrMsgWF.
                    ZAMOWIENIE zam = dc.ZAMOWIENIEs.Single(p => p.ID_ZAMOWIENIA == this.Dok_Id);
                    zam.ID_KONTRAHENTA = this.Dok_OdbiorcaId;
                    zam.ID_MAGAZYNU = this.Dok_MagId;
                    zam.DATA = data;
                    zam.ID_UZYTKOWNIKA = this.Dok_UzytkownikId;
                    zam.OBLICZANIE_WG_CEN = this.dok_oblWgCen;
                    dc.SubmitChanges();
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Deletes every item of order _id, one procedure call per item.
        /// </summary>
        public override bool UsunPozycje(int _id, int rezerwacja, string whatIsSKU, ref List<RemoveItem> items)
        {
            bool result = true;
            try
            {
                using (WaproDataContext dc = new WaproDataContext(this.conn))
                {
                    dc.Transaction = this.trans;
                    // ToList loads all item ids before the procedure calls start, so deleting does
                    // not run while a reader over the same rows is still open.
                    foreach (POZYCJA_ZAMOWIENIA s in dc.POZYCJA_ZAMOWIENIAs.Where(p => p.ID_ZAMOWIENIA == _id).ToList())
                    {
                        dc.RM_UsunPozycjeZamowienia(s.ID_POZYCJI_ZAMOWIENIA);
                    }
                    dc.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                // An exception carrying exactly this message still counts as success. Items
                // deleted before it stay deleted within the transaction.
                if (ex.Message != "Istnieją pozycje przypisane do tego dokumentu")
                    result = false;
            }
            return result;
        }
        /// <summary>
        /// Confirms the order through RM_ZatwierdzZamowienie. It first looks up the document type
        /// id, the numbering format and, for a foreign currency, an exchange rate.
        /// </summary>
        public bool ZatwierdzZam()
        {
            int symbol = 2;
            bool result = true;
            try
            {
                using (WaproDataContext dc = new WaproDataContext(this.conn))
                {
                    dc.Transaction = this.trans;
                    string format = string.Empty;
                    byte? sposobNum = 0;
                    byte? numerDok = 0;
                    byte? nalNum = 0;
                    int idTypDok = 0;

                    DateTime dataWystawienia;
                    DateTime.TryParse(this.Dok_DataWyst.ToShortDateString(), out dataWystawienia);
                    int dataWyst = Convert.ToInt32(dataWystawienia.ToOADate()) + 36161;

                    // Builds a deferred query of average rates for Dok_Waluta with a quote date
                    // before the issue day, newest first. It runs only when the currency is
                    // neither "PLN" nor empty; if it finds no row, First throws and the method
                    // returns false.
                    IQueryable<decimal?> kursy = from dk in dc.DATY_KURSOWs
                                                 join kw in dc.KURSY_WALUTs on (decimal?)dk.ID_DATY equals kw.ID_DATY
                                                 where kw.SYM_WALUTY == this.Dok_Waluta &&
                                                 dk.DATA_NOT < dataWyst
                                                 orderby dk.DATA_NOT descending
                                                 select kw.KURS_SREDNI;

                    // First throws when this firm has no type with the trimmed signature, which
                    // ends in false with the message stored.
                    idTypDok = dc.TYP_DOKUMENTU_MAGAZYNOWEGOs.Where(z => z.ID_FIRMY == (decimal?)dok_FirmaId &&
                        z.SYGNATURA.Trim() == dok_Sygnatura.Trim()).Select(z => Convert.ToInt32(z.ID_TYPU)).First();

                    // Fills format, sposobNum and the other ref arguments. format is trimmed
                    // before it is passed on.
                    dc.JL_PobierzFormatNumeracji_Server(Convert.ToInt32(this.dok_FirmaId), 2, idTypDok, 0, ref format, ref sposobNum, ref numerDok, ref nalNum);

                    // For "PLN" or an empty currency, the call passes a rate of 1, a rate date of
                    // 0, an empty currency code and flag 0. Otherwise it passes the newest rate,
                    // the day before issue, the code and flag 1.
                    dc.RM_ZatwierdzZamowienie(this.Dok_Id, this.Dok_OdbiorcaId, symbol, "", format.Trim(),
                        sposobNum, 1, 2, 0, this.dok_FirmaId, this.Dok_MagId,
                        dataWyst, dataWyst, 0, 2, 1, this.Dok_NrPelnyOryg, 1, this.Dok_PersonelId, 
                        Dok_Waluta == "PLN" || String.IsNullOrEmpty(Dok_Waluta) ? 1 : kursy.First().Value, 
                        Dok_Waluta == "PLN" || String.IsNullOrEmpty(Dok_Waluta) ? 0 : dataWyst - 1, 
                        Dok_Waluta == "PLN" || String.IsNullOrEmpty(Dok_Waluta) ? string.Empty : Dok_Waluta,
                        Dok_Waluta == "PLN" || String.IsNullOrEmpty(Dok_Waluta) ? (byte)0:(byte)1, 1, 0, 0, 0, Dok_Uwagi,
                        0, null, null, null, null, null, null, null, null);
                    dc.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ErrMsgWF = ex.Message;
                result = false;
            }
            return result;
        }
    }
}
