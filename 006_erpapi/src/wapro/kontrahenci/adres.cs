/*
 * Saves the inherited address fields either onto a contractor's main record (address type 1) or as
 * a delivery place (address type 3), through WaproDataContext on the caller's connection and
 * transaction. WybierzAkcje is the entry point: it compares wersja against two thresholds, and in
 * the newest range it also asks the database whether KONTRAHENCI.ID_KONTRAHENTA is an int column,
 * then runs one of four writers. Each writer opens its own data context on the shared conn and
 * trans, switches QUOTED_IDENTIFIER off, writes, and switches it back on. No method here commits,
 * so the caller owns the transaction. Dodaj and Dodaj2 also write ADRESY_KONTRAHENTA history rows,
 * and every writer builds the street line with MakeAdres. Failures are caught and reported as
 * false, with the exception text in ErrMsg.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace erp_api.wapro.kontrahenci
{
    public class adres : subiekt_api.kontr.Adres
    {
        /// <summary>
        /// Connection and transaction passed to every WaproDataContext this class opens; nothing in
        /// the class commits or rolls back trans.
        /// </summary>
        private SqlConnection conn;
        private SqlTransaction trans;
        /// <summary>
        /// Backing field of ReplaceCompanyName; when true, Dodaj, Dodaj3 and Dodaj3Decimal also
        /// copy Adr_Nazwa into the contractor's NAZWA, while Dodaj2 never reads it.
        /// </summary>
        private bool sz;
        private decimal pk_IdFirmy;
        /// <summary>
        /// Country symbol written to SYM_KRAJU; read both directly and through the Adr_KrajSybmol
        /// property.
        /// </summary>
        private string adr_KrajSymbol;
        private decimal adr_idHistoria;
        /// <summary>
        /// Id of the delivery place matched or inserted for address type 3; Dodaj3 and
        /// Dodaj3Decimal also use it as the target row of the WARIANT_RABATOW update.
        /// </summary>
        private decimal miejsceDostawyId;
        /// <summary>
        /// Backing field of DeliveryPoint: a non-empty value sets TYP_ADRESU to 1 on delivery
        /// places and is stored in WARIANT_RABATOW by Dodaj3 and Dodaj3Decimal.
        /// </summary>
        private string ta;
        public bool ReplaceCompanyName
        {
            get => sz;

            set => sz = value;
        }

        public decimal Pk_IdFirmy
        {
            get => pk_IdFirmy;

            set => pk_IdFirmy = value;
        }

        public string Adr_KrajSybmol
        {
            get => adr_KrajSymbol;

            set => adr_KrajSymbol = value;
        }

        public decimal Adr_idHistoria
        {
            get => adr_idHistoria;

            set => adr_idHistoria = value;
        }

        public decimal MiejsceDostawyId
        {
            get => miejsceDostawyId;

            set => miejsceDostawyId = value;
        }

        public string DeliveryPoint
        {
            get => ta;

            set => ta = value;
        }

        /// <summary>
        /// Starts the country symbol and DeliveryPoint as empty strings, so the IsNullOrEmpty
        /// checks see no value and SYM_KRAJU receives an empty string unless a caller sets one.
        /// </summary>
        public adres(SqlConnection conn, SqlTransaction trans)
        {
            adr_KrajSymbol = string.Empty;
            DeliveryPoint = string.Empty;
            this.conn = conn;
            this.trans = trans;
        }

        /// <summary>
        /// Reads the declared SQL type of CDN.KONTRAHENCI.ID_KONTRAHENTA from information_schema
        /// inside the shared transaction. Returns false only when the type is exactly "int"; a
        /// missing row, any other type, or any exception gives true, so the decimal mapping is the
        /// fallback.
        /// </summary>
        private bool CheckTypeDecimal()
        {
            bool isDecimal = true;
            try
            {
                using (WaproDataContext waproDataContext = new WaproDataContext(conn))
                {
                    waproDataContext.Transaction = trans;
                    string value = waproDataContext.ExecuteQuery<string>("SELECT DATA_TYPE FROM information_schema.columns WHERE table_schema = 'CDN' AND table_name = 'KONTRAHENCI' AND column_name = 'ID_KONTRAHENTA'").FirstOrDefault();
                    if (value != null && value == "int")
                    {
                        isDecimal = false;
                    }
                }
            }
            catch
            {
                isDecimal = true;
            }
            return isDecimal;
        }

        /// <summary>
        /// Dispatches on wersja and trybPracy. Example: wersja 21.9 with Dodaj goes to
        /// Dodaj3Decimal, or to Dodaj3 if the id column is int; wersja 17 with Zmien goes to Dodaj;
        /// wersja 16 with Dodaj goes to Dodaj2. Any mode other than Dodaj or Zmien writes nothing
        /// and returns true.
        /// </summary>
        public bool WybierzAkcje(decimal wersja, TrybPracy trybPracy)
        {
            bool success = true;
            // Both thresholds are inclusive: exactly 21.8202 takes this branch and exactly 16.7714
            // takes the next one.
            if (wersja >= 21.8202m)
            {
                // CheckTypeDecimal is evaluated before the mode test, so in this range the schema
                // query runs for every mode, even when no write follows.
                if (CheckTypeDecimal() && (trybPracy == TrybPracy.Dodaj || trybPracy == TrybPracy.Zmien))
                {
                    success = Dodaj3Decimal();
                }
                else if (trybPracy == TrybPracy.Dodaj || trybPracy == TrybPracy.Zmien)
                {
                    success = Dodaj3();
                }
            }
            else if (wersja >= 16.7714m)
            {
                if (trybPracy == TrybPracy.Dodaj || trybPracy == TrybPracy.Zmien)
                {
                    success = Dodaj();
                }
            }
            else if (trybPracy == TrybPracy.Dodaj || trybPracy == TrybPracy.Zmien)
            {
                success = Dodaj2();
            }
            return success;
        }

        /// <summary>
        /// Writer for wersja from 16.7714 up to below 21.8202, mapping the contractor through the
        /// KONTRAHENT entity. Type 1 updates the contractor and keeps an address history; type 3
        /// finds or creates a delivery place; any other Adr_TypAdresu writes nothing and returns
        /// true.
        /// </summary>
        public override bool Dodaj()
        {
            bool success = true;
            try
            {
                // Each method opens its own context on the shared conn and trans, so tracked
                // entities never carry over between calls.
                using (WaproDataContext waproDataContext = new WaproDataContext(conn))
                {
                    waproDataContext.Transaction = trans;
                    // The OFF setting applies to the session on conn for the commands that follow,
                    // until the matching ON near the end of the using block.
                    waproDataContext.ExecuteCommand("SET QUOTED_IDENTIFIER OFF");
                    if (base.Adr_TypAdresu == 1)
                    {
                        // Adr_Id must match an existing contractor; when it does not, the
                        // assignments below throw on the null row and the method returns false
                        // with the message in ErrMsg.
                        KONTRAHENT kONTRAHENT = waproDataContext.KONTRAHENTs.Where((KONTRAHENT w) => w.ID_KONTRAHENTA == this.Adr_Id).FirstOrDefault();
                        if (ReplaceCompanyName)
                        {
                            kONTRAHENT.NAZWA = base.Adr_Nazwa;
                            kONTRAHENT.NAZWA_PELNA = base.Adr_NazwaPelna;
                        }
                        kONTRAHENT.MIEJSCOWOSC = base.Adr_Miejscowosc;
                        kONTRAHENT.KOD_POCZTOWY = base.Adr_Kod;
                        kONTRAHENT.NAZWA_PELNA = base.Adr_NazwaPelna;
                        kONTRAHENT.ULICA_LOKAL = MakeAdres(base.Adr_adres, base.Adr_NrDomu, base.Adr_NrLokalu);
                        kONTRAHENT.SYM_KRAJU = adr_KrajSymbol;
                        // The contractor changes are submitted before the history lookup, so that
                        // query runs after the update has been sent within the transaction.
                        waproDataContext.SubmitChanges();
                        // Newest history row for the contractor, ordered by DATA_OD descending;
                        // null when the contractor has no history yet.
                        ADRESY_KONTRAHENTA aDRESY_KONTRAHENTA = waproDataContext.ADRESY_KONTRAHENTAs.Where((ADRESY_KONTRAHENTA w) => w.ID_KONTRAHENTA == this.Adr_Id).OrderByDescending((ADRESY_KONTRAHENTA o) => o.DATA_OD).FirstOrDefault();
                        if (aDRESY_KONTRAHENTA != null)
                        {
                            // A new history row is added only when town, street line or postal
                            // code differ from the newest row. Town and street are compared
                            // trimmed and case-insensitively, the postal code trimmed but
                            // case-sensitively; for example, a stored " Lodz " against "lodz"
                            // counts as unchanged.
                            if (aDRESY_KONTRAHENTA.MIEJSCOWOSC.Trim().ToLower() != base.Adr_Miejscowosc.Trim().ToLower() || aDRESY_KONTRAHENTA.ULICA_LOKAL.Trim().ToLower() != MakeAdres(base.Adr_adres, base.Adr_NrDomu, base.Adr_NrLokalu).Trim().ToLower() || aDRESY_KONTRAHENTA.KOD_POCZTOWY.Trim() != base.Adr_Kod.Trim())
                            {
                                // DATA_OD is the whole OLE Automation day number of today's
                                // midnight (Convert.ToInt32 of ToOADate) plus the constant 36163,
                                // so every row written on the same day gets the same DATA_OD.
                                ADRESY_KONTRAHENTA entity = new ADRESY_KONTRAHENTA
                                {
                                    ID_KONTRAHENTA = base.Adr_Id,
                                    DATA_OD = Convert.ToInt32(DateTime.Now.Date.ToOADate()) + 36163,
                                    MIEJSCOWOSC = base.Adr_Miejscowosc,
                                    SYM_KRAJU = Adr_KrajSybmol,
                                    KOD_POCZTOWY = base.Adr_Kod,
                                    ULICA_LOKAL = MakeAdres(base.Adr_adres, base.Adr_NrDomu, base.Adr_NrLokalu),
                                    NIP = base.Adr_NIP,
                                    NAZWA_PELNA = base.Adr_NazwaPelna
                                };
                                waproDataContext.ADRESY_KONTRAHENTAs.InsertOnSubmit(entity);
                            }
                        }
                        else
                        {
                            // With no history yet, the first row is created unconditionally with
                            // the same fields.
                            ADRESY_KONTRAHENTA entity2 = new ADRESY_KONTRAHENTA
                            {
                                ID_KONTRAHENTA = base.Adr_Id,
                                DATA_OD = Convert.ToInt32(DateTime.Now.Date.ToOADate()) + 36163,
                                MIEJSCOWOSC = base.Adr_Miejscowosc,
                                SYM_KRAJU = Adr_KrajSybmol,
                                KOD_POCZTOWY = base.Adr_Kod,
                                ULICA_LOKAL = MakeAdres(base.Adr_adres, base.Adr_NrDomu, base.Adr_NrLokalu),
                                NIP = base.Adr_NIP,
                                NAZWA_PELNA = base.Adr_NazwaPelna
                            };
                            waproDataContext.ADRESY_KONTRAHENTAs.InsertOnSubmit(entity2);
                        }
                        // Sends the pending history insert, if one was queued; otherwise the
                        // submit has no changes to send.
                        waproDataContext.SubmitChanges();
                    }
                    else if (base.Adr_TypAdresu == 3)
                    {
                        // Looks for an existing delivery place of this contractor with the same
                        // built street line and the exact postal code; town and country are not
                        // part of the match, so on a found row they are overwritten.
                        MIEJSCE_DOSTAWY mIEJSCE_DOSTAWY = waproDataContext.MIEJSCE_DOSTAWies.Where((MIEJSCE_DOSTAWY w) => w.ULICA_LOKAL == MakeAdres(this.Adr_adres, this.Adr_NrDomu, this.Adr_NrLokalu) && w.KOD_POCZTOWY == this.Adr_Kod && w.ID_KONTRAHENTA == (decimal?)this.Adr_Id).FirstOrDefault();
                        string fIRMA = string.Empty;
                        // FIRMA keeps at most the first 50 characters of Adr_Nazwa; for example, a
                        // 64-character name is cut to 50, and a 20-character one passes unchanged.
                        fIRMA = ((base.Adr_Nazwa.Length <= 50) ? base.Adr_Nazwa : base.Adr_Nazwa.Substring(0, 50));
                        if (mIEJSCE_DOSTAWY != null)
                        {
                            // Captures the id of the matched row so callers can read it through
                            // MiejsceDostawyId.
                            miejsceDostawyId = mIEJSCE_DOSTAWY.ID_MIEJSCA_DOSTAWY;
                            mIEJSCE_DOSTAWY.SYM_KRAJU = Adr_KrajSybmol;
                            mIEJSCE_DOSTAWY.MIEJSCOWOSC = base.Adr_Miejscowosc;
                            mIEJSCE_DOSTAWY.KOD_POCZTOWY = base.Adr_Kod;
                            mIEJSCE_DOSTAWY.ULICA_LOKAL = MakeAdres(base.Adr_adres, base.Adr_NrDomu, base.Adr_NrLokalu);
                            mIEJSCE_DOSTAWY.FIRMA = fIRMA;
                            // TYP_ADRESU is 1 when DeliveryPoint holds text, and 0 when it is null
                            // or empty.
                            mIEJSCE_DOSTAWY.TYP_ADRESU = (!string.IsNullOrEmpty(DeliveryPoint) ? 1 : 0);
                            mIEJSCE_DOSTAWY.TEL = base.Adr_Telefon;
                            mIEJSCE_DOSTAWY.ODBIORCA = base.Adr_Osoba;
                            waproDataContext.SubmitChanges();
                        }
                        else
                        {
                            MIEJSCE_DOSTAWY mIEJSCE_DOSTAWY2 = new MIEJSCE_DOSTAWY
                            {
                                ID_KONTRAHENTA = base.Adr_Id,
                                SYM_KRAJU = Adr_KrajSybmol,
                                MIEJSCOWOSC = base.Adr_Miejscowosc,
                                KOD_POCZTOWY = base.Adr_Kod,
                                ULICA_LOKAL = MakeAdres(base.Adr_adres, base.Adr_NrDomu, base.Adr_NrLokalu),
                                FIRMA = fIRMA,
                                TYP_ADRESU = (!string.IsNullOrEmpty(DeliveryPoint) ? 1 : 0),
                                TEL = base.Adr_Telefon,
                                ODBIORCA = base.Adr_Osoba
                            };
                            waproDataContext.MIEJSCE_DOSTAWies.InsertOnSubmit(mIEJSCE_DOSTAWY2);
                            waproDataContext.SubmitChanges();
                            // Read after SubmitChanges, once the insert has been sent, and stored
                            // for MiejsceDostawyId.
                            miejsceDostawyId = mIEJSCE_DOSTAWY2.ID_MIEJSCA_DOSTAWY;
                        }
                    }
                    // Restores QUOTED_IDENTIFIER on the shared connection; this line is reached
                    // only if nothing above it threw.
                    waproDataContext.ExecuteCommand("SET QUOTED_IDENTIFIER ON");
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from a null row or a database error, becomes false with
                // its message in ErrMsg; no rollback happens here.
                success = false;
                base.ErrMsg = ex.Message;
            }
            return success;
        }

        /// <summary>
        /// Builds the single ULICA_LOKAL text from street, house number and flat number. Example:
        /// ("Long St", "5", "2") gives "Long St 5/2", while "Long St 5/2" comes back unchanged
        /// because it already contains "5/2". With only a house number, ("Long St", "5", "") gives
        /// "Long St 5". A flat number without a house number is dropped, and the street is returned
        /// as it is.
        /// </summary>
        private string MakeAdres(string Adr_adres, string Adr_NrDomu, string Adr_NrLokalu)
        {
            string empty = Adr_adres;
            if (!string.IsNullOrEmpty(Adr_NrDomu) && !string.IsNullOrEmpty(Adr_NrLokalu))
            {
                empty = (Adr_adres.Contains($"{Adr_NrDomu}/{Adr_NrLokalu}") ? Adr_adres : $"{Adr_adres} {Adr_NrDomu}/{Adr_NrLokalu}");
            }
            else if (!string.IsNullOrEmpty(Adr_NrDomu))
            {
                empty = (Adr_adres.Contains($"{Adr_NrDomu}") ? Adr_adres : $"{Adr_adres} {Adr_NrDomu}");
            }
            return empty;
        }

        /// <summary>
        /// Writer for wersja 21.8202 and above when the id column is int, mapping the contractor
        /// through KONTRAHENT8210Int. Unlike Dodaj, it writes no ADRESY_KONTRAHENTA history and
        /// touches NAZWA_PELNA only when ReplaceCompanyName is true. Its delivery-place branch
        /// works the same way as in Dodaj and is followed by the WARIANT_RABATOW step.
        /// </summary>
        public bool Dodaj3()
        {
            bool success = true;
            try
            {
                using (WaproDataContext waproDataContext = new WaproDataContext(conn))
                {
                    waproDataContext.Transaction = trans;
                    waproDataContext.ExecuteCommand("SET QUOTED_IDENTIFIER OFF");
                    if (base.Adr_TypAdresu == 1)
                    {
                        // As in Dodaj, a missing contractor row ends in the catch block with
                        // success false.
                        KONTRAHENT8210Int kONTRAHENT8210Int = waproDataContext.KONTRAHENT8210Ints.Where((KONTRAHENT8210Int w) => w.ID_KONTRAHENTA == this.Adr_Id).FirstOrDefault();
                        if (ReplaceCompanyName)
                        {
                            kONTRAHENT8210Int.NAZWA = base.Adr_Nazwa;
                            kONTRAHENT8210Int.NAZWA_PELNA = base.Adr_NazwaPelna;
                        }
                        kONTRAHENT8210Int.MIEJSCOWOSC = base.Adr_Miejscowosc;
                        kONTRAHENT8210Int.KOD_POCZTOWY = base.Adr_Kod;
                        kONTRAHENT8210Int.ULICA_LOKAL = MakeAdres(base.Adr_adres, base.Adr_NrDomu, base.Adr_NrLokalu);
                        kONTRAHENT8210Int.SYM_KRAJU = adr_KrajSymbol;
                        waproDataContext.SubmitChanges();
                    }
                    else if (base.Adr_TypAdresu == 3)
                    {
                        MIEJSCE_DOSTAWY mIEJSCE_DOSTAWY = waproDataContext.MIEJSCE_DOSTAWies.Where((MIEJSCE_DOSTAWY w) => w.ULICA_LOKAL == MakeAdres(this.Adr_adres, this.Adr_NrDomu, this.Adr_NrLokalu) && w.KOD_POCZTOWY == this.Adr_Kod && w.ID_KONTRAHENTA == (decimal?)this.Adr_Id).FirstOrDefault();
                        string fIRMA = string.Empty;
                        fIRMA = ((base.Adr_Nazwa.Length <= 50) ? base.Adr_Nazwa : base.Adr_Nazwa.Substring(0, 50));
                        if (mIEJSCE_DOSTAWY != null)
                        {
                            miejsceDostawyId = mIEJSCE_DOSTAWY.ID_MIEJSCA_DOSTAWY;
                            mIEJSCE_DOSTAWY.SYM_KRAJU = Adr_KrajSybmol;
                            mIEJSCE_DOSTAWY.MIEJSCOWOSC = base.Adr_Miejscowosc;
                            mIEJSCE_DOSTAWY.KOD_POCZTOWY = base.Adr_Kod;
                            mIEJSCE_DOSTAWY.ULICA_LOKAL = MakeAdres(base.Adr_adres, base.Adr_NrDomu, base.Adr_NrLokalu);
                            mIEJSCE_DOSTAWY.FIRMA = fIRMA;
                            mIEJSCE_DOSTAWY.TYP_ADRESU = (!string.IsNullOrEmpty(DeliveryPoint) ? 1 : 0);
                            mIEJSCE_DOSTAWY.TEL = base.Adr_Telefon;
                            mIEJSCE_DOSTAWY.ODBIORCA = base.Adr_Osoba;
                            waproDataContext.SubmitChanges();
                        }
                        else
                        {
                            MIEJSCE_DOSTAWY mIEJSCE_DOSTAWY2 = new MIEJSCE_DOSTAWY
                            {
                                ID_KONTRAHENTA = base.Adr_Id,
                                SYM_KRAJU = Adr_KrajSybmol,
                                MIEJSCOWOSC = base.Adr_Miejscowosc,
                                KOD_POCZTOWY = base.Adr_Kod,
                                ULICA_LOKAL = MakeAdres(base.Adr_adres, base.Adr_NrDomu, base.Adr_NrLokalu),
                                FIRMA = fIRMA,
                                TYP_ADRESU = (!string.IsNullOrEmpty(DeliveryPoint) ? 1 : 0),
                                TEL = base.Adr_Telefon,
                                ODBIORCA = base.Adr_Osoba
                            };
                            waproDataContext.MIEJSCE_DOSTAWies.InsertOnSubmit(mIEJSCE_DOSTAWY2);
                            waproDataContext.SubmitChanges();
                            miejsceDostawyId = mIEJSCE_DOSTAWY2.ID_MIEJSCA_DOSTAWY;
                        }
                    }
                    // Stores DeliveryPoint in WARIANT_RABATOW only when it is non-empty and
                    // VatPriceTools.CheckColumn returns true for MIEJSCE_DOSTAWY and that column.
                    // For address type 1, miejsceDostawyId is not assigned in this call, so the
                    // update targets whatever id the field already holds.
                    if (!string.IsNullOrEmpty(DeliveryPoint) && VatPriceTools.CheckColumn(waproDataContext, "MIEJSCE_DOSTAWY", "WARIANT_RABATOW"))
                    {
                        // ExecuteCommand sends the {0} and {1} placeholders as SQL parameters
                        // rather than splicing the values into the text.
                        waproDataContext.ExecuteCommand("UPDATE CDN.MIEJSCE_DOSTAWY SET WARIANT_RABATOW = {0} WHERE ID_MIEJSCA_DOSTAWY = {1}", DeliveryPoint, miejsceDostawyId);
                    }
                    waproDataContext.ExecuteCommand("SET QUOTED_IDENTIFIER ON");
                }
            }
            catch (Exception ex)
            {
                base.ErrMsg = ex.Message;
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Follows the same steps as Dodaj3, but through the KONTRAHENT8210Decimal mapping, which
        /// is chosen when CheckTypeDecimal returns true. It clears ErrMsg first, so a message left
        /// by an earlier failed call does not remain after a success.
        /// </summary>
        public bool Dodaj3Decimal()
        {
            base.ErrMsg = string.Empty;
            bool success = true;
            try
            {
                using (WaproDataContext waproDataContext = new WaproDataContext(conn))
                {
                    waproDataContext.Transaction = trans;
                    waproDataContext.ExecuteCommand("SET QUOTED_IDENTIFIER OFF");
                    if (base.Adr_TypAdresu == 1)
                    {
                        // Only the entity type differs from Dodaj3; the lookup and the assigned
                        // fields are the same.
                        KONTRAHENT8210Decimal kONTRAHENT8210Decimal = waproDataContext.KONTRAHENT8210Decimals.Where((KONTRAHENT8210Decimal w) => w.ID_KONTRAHENTA == this.Adr_Id).FirstOrDefault();
                        if (ReplaceCompanyName)
                        {
                            kONTRAHENT8210Decimal.NAZWA = base.Adr_Nazwa;
                            kONTRAHENT8210Decimal.NAZWA_PELNA = base.Adr_NazwaPelna;
                        }
                        kONTRAHENT8210Decimal.MIEJSCOWOSC = base.Adr_Miejscowosc;
                        kONTRAHENT8210Decimal.KOD_POCZTOWY = base.Adr_Kod;
                        kONTRAHENT8210Decimal.ULICA_LOKAL = MakeAdres(base.Adr_adres, base.Adr_NrDomu, base.Adr_NrLokalu);
                        kONTRAHENT8210Decimal.SYM_KRAJU = adr_KrajSymbol;
                        waproDataContext.SubmitChanges();
                    }
                    else if (base.Adr_TypAdresu == 3)
                    {
                        MIEJSCE_DOSTAWY mIEJSCE_DOSTAWY = waproDataContext.MIEJSCE_DOSTAWies.Where((MIEJSCE_DOSTAWY w) => w.ULICA_LOKAL == MakeAdres(this.Adr_adres, this.Adr_NrDomu, this.Adr_NrLokalu) && w.KOD_POCZTOWY == this.Adr_Kod && w.ID_KONTRAHENTA == (decimal?)this.Adr_Id).FirstOrDefault();
                        string fIRMA = string.Empty;
                        fIRMA = ((base.Adr_Nazwa.Length <= 50) ? base.Adr_Nazwa : base.Adr_Nazwa.Substring(0, 50));
                        if (mIEJSCE_DOSTAWY != null)
                        {
                            miejsceDostawyId = mIEJSCE_DOSTAWY.ID_MIEJSCA_DOSTAWY;
                            mIEJSCE_DOSTAWY.SYM_KRAJU = Adr_KrajSybmol;
                            mIEJSCE_DOSTAWY.MIEJSCOWOSC = base.Adr_Miejscowosc;
                            mIEJSCE_DOSTAWY.KOD_POCZTOWY = base.Adr_Kod;
                            mIEJSCE_DOSTAWY.ULICA_LOKAL = MakeAdres(base.Adr_adres, base.Adr_NrDomu, base.Adr_NrLokalu);
                            mIEJSCE_DOSTAWY.FIRMA = fIRMA;
                            mIEJSCE_DOSTAWY.TYP_ADRESU = (!string.IsNullOrEmpty(DeliveryPoint) ? 1 : 0);
                            mIEJSCE_DOSTAWY.TEL = base.Adr_Telefon;
                            mIEJSCE_DOSTAWY.ODBIORCA = base.Adr_Osoba;
                            waproDataContext.SubmitChanges();
                        }
                        else
                        {
                            MIEJSCE_DOSTAWY mIEJSCE_DOSTAWY2 = new MIEJSCE_DOSTAWY
                            {
                                ID_KONTRAHENTA = base.Adr_Id,
                                SYM_KRAJU = Adr_KrajSybmol,
                                MIEJSCOWOSC = base.Adr_Miejscowosc,
                                KOD_POCZTOWY = base.Adr_Kod,
                                ULICA_LOKAL = MakeAdres(base.Adr_adres, base.Adr_NrDomu, base.Adr_NrLokalu),
                                FIRMA = fIRMA,
                                TYP_ADRESU = (!string.IsNullOrEmpty(DeliveryPoint) ? 1 : 0),
                                TEL = base.Adr_Telefon,
                                ODBIORCA = base.Adr_Osoba
                            };
                            waproDataContext.MIEJSCE_DOSTAWies.InsertOnSubmit(mIEJSCE_DOSTAWY2);
                            waproDataContext.SubmitChanges();
                            miejsceDostawyId = mIEJSCE_DOSTAWY2.ID_MIEJSCA_DOSTAWY;
                        }
                    }
                    // Same conditional WARIANT_RABATOW update as in Dodaj3, including its use of
                    // the current field value for type 1.
                    if (!string.IsNullOrEmpty(DeliveryPoint) && VatPriceTools.CheckColumn(waproDataContext, "MIEJSCE_DOSTAWY", "WARIANT_RABATOW"))
                    {
                        waproDataContext.ExecuteCommand("UPDATE CDN.MIEJSCE_DOSTAWY SET WARIANT_RABATOW = {0} WHERE ID_MIEJSCA_DOSTAWY = {1}", DeliveryPoint, miejsceDostawyId);
                    }
                    waproDataContext.ExecuteCommand("SET QUOTED_IDENTIFIER ON");
                }
            }
            catch (Exception ex)
            {
                base.ErrMsg = ex.Message;
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Writer for wersja below 16.7714. It updates the contractor and delivery places with
        /// parameterised UPDATE statements on table names without the CDN prefix, instead of entity
        /// changes, and ignores ReplaceCompanyName. It still maintains ADRESY_KONTRAHENTA through
        /// the entity set.
        /// </summary>
        private bool Dodaj2()
        {
            bool success = true;
            try
            {
                using (WaproDataContext waproDataContext = new WaproDataContext(conn))
                {
                    waproDataContext.Transaction = trans;
                    waproDataContext.ExecuteCommand("SET QUOTED_IDENTIFIER OFF");
                    if (base.Adr_TypAdresu == 1)
                    {
                        // Sets town, postal code, street line and country on the contractor row
                        // whose id is Adr_Id; no names are changed on this path.
                        waproDataContext.ExecuteCommand("UPDATE KONTRAHENCI SET MIEJSCOWOSC = {0}, KOD_POCZTOWY = {1}, ULICA_LOKAL = {2}, SYM_KRAJU = {3} WHERE ID_KONTRAHENTA = {4}", base.Adr_Miejscowosc, base.Adr_Kod, MakeAdres(base.Adr_adres, base.Adr_NrDomu, base.Adr_NrLokalu), adr_KrajSymbol, base.Adr_Id);
                        waproDataContext.SubmitChanges();
                        // Same history rule as in Dodaj: take the newest row by DATA_OD and add a
                        // new row only when town, street line or postal code changed.
                        ADRESY_KONTRAHENTA lastAdres = waproDataContext.ADRESY_KONTRAHENTAs.Where((ADRESY_KONTRAHENTA w) => w.ID_KONTRAHENTA == this.Adr_Id).OrderByDescending((ADRESY_KONTRAHENTA o) => o.DATA_OD).FirstOrDefault();
                        if (lastAdres != null)
                        {
                            if (lastAdres.MIEJSCOWOSC.Trim().ToLower() != base.Adr_Miejscowosc.Trim().ToLower() || lastAdres.ULICA_LOKAL.Trim().ToLower() != MakeAdres(base.Adr_adres, base.Adr_NrDomu, base.Adr_NrLokalu).Trim().ToLower() || lastAdres.KOD_POCZTOWY.Trim() != base.Adr_Kod.Trim())
                            {
                                ADRESY_KONTRAHENTA entity = new ADRESY_KONTRAHENTA
                                {
                                    ID_KONTRAHENTA = base.Adr_Id,
                                    DATA_OD = Convert.ToInt32(DateTime.Now.Date.ToOADate()) + 36163,
                                    MIEJSCOWOSC = base.Adr_Miejscowosc,
                                    SYM_KRAJU = Adr_KrajSybmol,
                                    KOD_POCZTOWY = base.Adr_Kod,
                                    ULICA_LOKAL = MakeAdres(base.Adr_adres, base.Adr_NrDomu, base.Adr_NrLokalu),
                                    NIP = base.Adr_NIP,
                                    NAZWA_PELNA = base.Adr_NazwaPelna
                                };
                                waproDataContext.ADRESY_KONTRAHENTAs.InsertOnSubmit(entity);
                            }
                        }
                        else
                        {
                            // The first history row on this path carries no NIP, unlike the
                            // changed-address row above.
                            ADRESY_KONTRAHENTA entity2 = new ADRESY_KONTRAHENTA
                            {
                                ID_KONTRAHENTA = base.Adr_Id,
                                DATA_OD = Convert.ToInt32(DateTime.Now.Date.ToOADate()) + 36163,
                                MIEJSCOWOSC = base.Adr_Miejscowosc,
                                SYM_KRAJU = Adr_KrajSybmol,
                                KOD_POCZTOWY = base.Adr_Kod,
                                ULICA_LOKAL = MakeAdres(base.Adr_adres, base.Adr_NrDomu, base.Adr_NrLokalu),
                                NAZWA_PELNA = base.Adr_NazwaPelna
                            };
                            waproDataContext.ADRESY_KONTRAHENTAs.InsertOnSubmit(entity2);
                        }
                        waproDataContext.SubmitChanges();
                    }
                    else if (base.Adr_TypAdresu == 3)
                    {
                        // The WHERE clause filters on the contractor id, so every delivery place
                        // of this contractor gets the same town, postal code, street line and
                        // country; no delivery-place id is captured on this path.
                        waproDataContext.ExecuteCommand("UPDATE MIEJSCE_DOSTAWY SET MIEJSCOWOSC = {0}, KOD_POCZTOWY = {1}, ULICA_LOKAL = {2}, SYM_KRAJU = {3} WHERE ID_KONTRAHENTA = {4}", base.Adr_Miejscowosc, base.Adr_Kod, MakeAdres(base.Adr_adres, base.Adr_NrDomu, base.Adr_NrLokalu), adr_KrajSymbol, base.Adr_Id);
                        waproDataContext.SubmitChanges();
                        // When history exists, the first row the query returns (no ordering is
                        // applied) is edited in place instead of a new dated row being added; its
                        // DATA_OD stays as it was.
                        if (waproDataContext.ADRESY_KONTRAHENTAs.Where((ADRESY_KONTRAHENTA w) => w.ID_KONTRAHENTA == this.Adr_Id).Count() >= 1)
                        {
                            ADRESY_KONTRAHENTA aDRESY_KONTRAHENTA = waproDataContext.ADRESY_KONTRAHENTAs.Where((ADRESY_KONTRAHENTA w) => w.ID_KONTRAHENTA == this.Adr_Id).FirstOrDefault();
                            aDRESY_KONTRAHENTA.MIEJSCOWOSC = base.Adr_Miejscowosc;
                            aDRESY_KONTRAHENTA.SYM_KRAJU = Adr_KrajSybmol;
                            aDRESY_KONTRAHENTA.KOD_POCZTOWY = base.Adr_Kod;
                            aDRESY_KONTRAHENTA.ULICA_LOKAL = MakeAdres(base.Adr_adres, base.Adr_NrDomu, base.Adr_NrLokalu);
                        }
                        else
                        {
                            // With no history yet, a row without NIP or NAZWA_PELNA is inserted.
                            ADRESY_KONTRAHENTA entity3 = new ADRESY_KONTRAHENTA
                            {
                                ID_KONTRAHENTA = base.Adr_Id,
                                DATA_OD = Convert.ToInt32(DateTime.Now.Date.ToOADate()) + 36163,
                                MIEJSCOWOSC = base.Adr_Miejscowosc,
                                SYM_KRAJU = Adr_KrajSybmol,
                                KOD_POCZTOWY = base.Adr_Kod,
                                ULICA_LOKAL = MakeAdres(base.Adr_adres, base.Adr_NrDomu, base.Adr_NrLokalu)
                            };
                            waproDataContext.ADRESY_KONTRAHENTAs.InsertOnSubmit(entity3);
                        }
                        // Sends either the in-place history edit or the new history row.
                        waproDataContext.SubmitChanges();
                    }
                    waproDataContext.ExecuteCommand("SET QUOTED_IDENTIFIER ON");
                }
            }
            catch (Exception ex)
            {
                base.ErrMsg = ex.Message;
                success = false;
            }
            return success;
        }
    }
}
