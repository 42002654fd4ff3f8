/*
 * Creates a correction invoice in the WAPRO database for an earlier sales document and returns a
 * Message with the new document's id and number, or a failure text. AddCorrecting first resolves
 * the customer, bank account, user, employee and cash register. Through one data context bound to
 * the instance's connection and transaction, it creates the correction header from the original
 * document. For each invoice line it finds the article and its original position, then rewrites
 * that position's quantity. It then totals the document, negates the totals, assigns a number and
 * confirms the document. Settlement, custom fields, receipt numbering and order reservations
 * follow, each only under its own condition.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;
using InsERT;
using Insert.Narzedzia.Log;
using System.Data.SqlClient;
using lormeVan.Dane;
using erp_api;
using erp_api.classes;
using lormeVan.Set;
using lormeVan.Gui;
using lormeVan.Komunikaty;
using lormeVan.Forms;
using lormeVan.Set.Zamowienia;

namespace lormeVan.Set.Faktury
{
    partial class WFMAG : IFaktura
    {
        /// <summary>
        /// Each step reads ids the earlier steps produced, so the order of the blocks below
        /// matters. On a missing article or position it returns a failure early, without processing
        /// the remaining lines. Any exception becomes a failed Message in the catch at the end.
        /// </summary>
        public Message AddCorrecting(lormeVan.Set.Faktury.Invoice doc)
        {
            // Multiplier applied to the summed totals after JL_SumujDokumentHandlowy_Server, so
            // the correction is stored with negative values.
            int znakPozycji = -1;

            // Cleared so that text left by an earlier call on this instance does not show up in
            // this result or block the catch from using the exception message.
            this.ErrMsg = string.Empty;
            // Starts as a failure and is replaced only when every step succeeds.
            Message imsg = new Message { Result = false, IsCorrectionDocument = true };
            try
            {
                // A positive ErpID on the customer is used as it stands. Otherwise the customer is
                // looked up by tax id, email and phone within the document's firm.
                int this_kontr_id = doc.Customer.ErpID > 0 ? doc.Customer.ErpID : GetKontrahent(doc.Customer.TAXID, doc.Customer.Email, doc.Customer.Phone, firmaId: doc.FirmaId);
                int this_rachunek_id = doc.RachunekId;
                // Read once here and copied into every result message built after it.
                string krajISO = GetCountryISO(this_kontr_id, (SqlConnection)this.Conn, (SqlTransaction)this.Trans);
                // Account fallback: the document's own account, then one matching the firm and
                // currency, then any account of the firm. A zero at each stage means not found.
                if (this_rachunek_id == 0)
                    this_rachunek_id = GetRachunek(doc.FirmaId, doc.Currency, (SqlConnection)this.Conn, (SqlTransaction)this.Trans);
                if (this_rachunek_id == 0)
                    this_rachunek_id = GetRachunek(doc.FirmaId, (SqlConnection)this.Conn, (SqlTransaction)this.Trans);

                // Filled before the employee lookup below, which takes the user id as input.
                if (doc.UserId <= 0)
                    doc.UserId = GetUserId((SqlConnection)this.Conn, (SqlTransaction)this.Trans);
                if (doc.PracownikId <= 0)
                    doc.PracownikId = GetPracownkId(doc.FirmaId, doc.UserId, (SqlConnection)this.Conn, (SqlTransaction)this.Trans);
                if (doc.FiscalDevice <= 0) doc.FiscalDevice = GetKasaId(doc.FirmaId, (SqlConnection)this.Conn, (SqlTransaction)this.Trans);

                decimal? dokumentId = decimal.Zero;
                // The context uses the instance's connection and transaction, so the stored
                // procedures and raw commands below run in the same transaction. CommandTimeout is
                // in seconds.
                using (var dbm = new WaproDataContext((SqlConnection)this.Conn) { Transaction = (SqlTransaction)this.Trans, CommandTimeout = 500 })
                {
                    int magazyn = doc.Magazyn;
                    // Without an invoice date the current time is used, and every date below
                    // derives from it.
                    DateTime wF_DATA_WYSTAWIENIA = doc.InvoiceDate ?? DateTime.Now;
                    string nazwaMagazynu = GetMagazynName(magazyn);

                    AddLogMessage(string.Format("Wybór magazynu: {0} [{1}] ", nazwaMagazynu, magazyn), Dane.evLog, doc.ErrorLogCmd);
                    // Whole days of the OLE Automation date (Math.Floor drops the time of day)
                    // plus a fixed offset. The result is the integer day passed as every date
                    // argument. gridata_mag is computed the same way.
                    int gridata = Convert.ToInt32(Math.Floor(wF_DATA_WYSTAWIENIA.ToOADate())) + 36161;
                    int gridata_mag = Convert.ToInt32(Math.Floor(wF_DATA_WYSTAWIENIA.ToOADate())) + 36161;
                    // Both strings come from the same flag: CenyNetto true gives "Netto" for both,
                    // false gives "Brutto" for both.
                    string wF_WAL_NAZWA = doc.CenyNetto ? "Netto" : "Brutto";
                    string wF_BRUTTONETTO = doc.CenyNetto ? "Netto" : "Brutto";
                    PaymentViewModel wF_FORMA_PLATNOSCI = GetDniNaleznosci(doc.PaymentId, doc.Payment, (SqlConnection)this.Conn, (SqlTransaction)this.Trans);
                    // Due date is the issue date plus the payment form's day count. For example,
                    // 14 days after an issue on the 1st gives the 15th, converted to gridata_term
                    // the same way as above.
                    DateTime wF_ROZ_DATA = wF_DATA_WYSTAWIENIA.AddDays((double)wF_FORMA_PLATNOSCI.Dni);
                    int gridata_term = Convert.ToInt32(Math.Floor(wF_ROZ_DATA.ToOADate())) + 36161;
                    string wF_TYP = "FVk";
                    decimal wF_WAL_PRZELICZNIK = decimal.One;
                    int wF_FK_ID = 0;
                    // Document type id of the "FVk" type for this firm; it is reused for the
                    // header, numbering and confirmation.
                    decimal? dfiTypId = new decimal?(GetTypeId(firmaId: doc.FirmaId, typ: wF_TYP, Con: (SqlConnection)Conn, Trns: (SqlTransaction)Trans));

                    decimal workSumGrossValue = doc.Lines.Sum(a => a.Gross * a.Qty);
                    decimal? fAZal = null;
                    int? byRef_NumerWew = null;
                    string error = string.Empty;

                    decimal? sWartoscPrzychodow, sWartoscPrzychodowWal, sWartoscRozchodow, sWartoscRozchodowWal;

                    // Creates the correction header for the original document doc.IdFAZal, passed
                    // in both of the first two positions. fAZal, byRef_NumerWew and error are
                    // returned by reference.
                    dokumentId = dbm.JL_DodajDokumentKorekty_Server
                        (doc.IdFAZal,
                        doc.IdFAZal,
                        gridata, this_kontr_id, this_kontr_id, doc.FirmaId,
                        doc.Magazyn,
                        dfiTypId,
                        doc.UserId,
                        gridata,
                        (byte)0,
                        (int?)0,
                        (byte)0,
                        ref fAZal,
                        ref byRef_NumerWew,
                        ref error);

                    // An error from creation is recorded but does not stop processing.
                    if (!string.IsNullOrWhiteSpace(error))
                        this.ErrMsg = error;

                    // Falls back to the by-reference id only when the returned id is zero or
                    // negative. A null dokumentId compares false here and is kept as it is.
                    if (dokumentId <= 0 && fAZal != null) dokumentId = (int)fAZal.Value;

                    // Warehouse document of the original sales document. Its id is read in the
                    // loop, so if none exists that access throws and the catch turns it into a
                    // failure.
                    WaproDataContext.DOKUMENT_MAGAZYNOWY dam = dbm.DOKUMENT_MAGAZYNOWYs.FirstOrDefault(a => a.ID_DOKUMENTU_HANDLOWEGO == doc.IdFAZal);

                    foreach (var linia in doc.Lines)
                    {
                        // Article lookup order: catalogue index within the document's warehouse
                        // first.
                        ARTYKUL8 prod =
                               dbm.ARTYKUL8s.FirstOrDefault(
                                   a =>
                                       a.ID_MAGAZYNU == doc.Magazyn &&
                                       a.INDEKS_KATALOGOWY == linia.SKU);
                        // Then the trade index, only when SearchHandlowy is set.
                        if (prod == null && doc.SearchHandlowy)
                            prod =
                                dbm.ARTYKUL8s.FirstOrDefault(
                                    a => a.ID_MAGAZYNU == doc.Magazyn &&
                                         a.INDEKS_HANDLOWY == linia.SKU);
                        // Then the barcode, only when SearchEAN is set. A line with an empty EAN
                        // never matches.
                        if (prod == null && doc.SearchEAN)
                            prod =
                                dbm.ARTYKUL8s.FirstOrDefault(
                                    a =>
                                        a.ID_MAGAZYNU == doc.Magazyn &&
                                        (a.KOD_KRESKOWY == linia.EAN && linia.EAN != string.Empty));

                        // Returns at the first line whose article can't be found. The header
                        // created above keeps its id, and that id is reported.
                        if (prod == null)
                        {
                            AddLogMessage(
                                $"Korekta: nie odnaleziono artykulu w kartotece WAPRO (magazyn {doc.Magazyn}) dla pozycji SKU='{linia.SKU}' EAN='{linia.EAN}'.",
                                Dane.evLog, doc.ErrorLogCmd);
                            Message imsg2 = new Message
                            {
                                Id = (int)dokumentId.Value,
                                Result = false,
                                Msg = $"Nie odnaleziono artykulu w kartotece (SKU='{linia.SKU}' EAN='{linia.EAN}'). Sprawdz mapowanie/kartoteke.",
                                StackTrace = string.Empty,
                                KrajISO = krajISO,
                                OrderERP = doc.ErpId.GetValueOrDefault()
                            };
                            return imsg2;
                        }

                        // Original position of this article on the corrected document, which
                        // supplies unit, VAT code, prices and the old quantity.
                        var pozycjaOrgId =
                                      dbm.POZYCJA_DOKUMENTU_MAGAZYNOWEGOs.FirstOrDefault(
                                          a => a.ID_DOK_HANDLOWEGO == doc.IdFAZal && a.ID_ARTYKULU == prod.ID_ARTYKULU);

                        // A found article with no position on the original document also ends the
                        // run.
                        if (pozycjaOrgId == null)
                        {
                            AddLogMessage(
                                $"Korekta: nie odnaleziono pozycji oryginalnej (dok {doc.IdFAZal}, artykul {prod.ID_ARTYKULU}, SKU='{linia.SKU}').",
                                Dane.evLog, doc.ErrorLogCmd);
                            Message imsg2 = new Message
                            {
                                Id = (int)dokumentId.Value,
                                Result = false,
                                Msg = "Prawdopodobnie wystapil blad konfiguracji - nie odnaleziono pozycji oryginalnej w korekcie.",
                                StackTrace = string.Empty,
                                KrajISO = krajISO,
                                OrderERP = doc.ErpId.GetValueOrDefault()
                            };
                            return imsg2;
                        }

                        // Position on the new correction that points at the original one.
                        // FirstOrDefault yields the type's default value when none exists.
                        var pozId =
                            dbm.POZYCJA_DOKUMENTU_MAGAZYNOWEGOs.Where(
                                    a =>
                                        a.ID_DOK_HANDLOWEGO == dokumentId &&
                                        a.ID_POZ_KORYGOWANEJ == pozycjaOrgId.ID_POZ_DOK_MAG)
                                .Select(a => a.ID_POZ_DOK_MAG)
                                .FirstOrDefault();

                        // Reset so that an error left by header creation does not trigger the
                        // per-line return below.
                        error = string.Empty;
                        #region JL_ZatwierdzZmianePozycji(JLZmienPozParams parametry, ref string msg)
                        // Rewrites the position as an update ('Upd') from the original quantity to
                        // linia.Qty. Prices are copied from the original, with null prices
                        // becoming 0 and a null conversion factor becoming 1. znak is 2 when RABAT
                        // is above zero (for example 5) and 0 otherwise, including when RABAT is
                        // null. rodzaj_art is the first character of RODZAJ, or '\0' if it is
                        // empty.
                        dbm.JL_ZatwierdzZmianePozycji
                        (
                            new WaproDataContext.JLZmienPozParams
                            {
                                id_dok_mag = dam.ID_DOK_MAGAZYNOWEGO,
                                id_dok_handl = dokumentId.Value,
                                id_poz_dok = pozId,
                                id_art = prod.ID_ARTYKULU,
                                rodzaj_poz = 'R',
                                rodzaj_art = prod.RODZAJ.ToCharArray().FirstOrDefault(),
                                data = gridata,
                                jednostka = pozycjaOrgId.JEDNOSTKA,
                                przelicznik = pozycjaOrgId.PRZELICZNIK ?? decimal.One,
                                kodVAT = pozycjaOrgId.KOD_VAT,
                                cena_netto = pozycjaOrgId.CENA_NETTO ?? decimal.Zero,
                                cena_brutto = pozycjaOrgId.CENA_BRUTTO ?? decimal.Zero,
                                cena_netto_wal = pozycjaOrgId.CENA_NETTO_WAL ?? decimal.Zero,
                                cena_brutto_wal = pozycjaOrgId.CENA_BRUTTO_WAL ?? decimal.Zero,
                                rabat = pozycjaOrgId.RABAT ?? decimal.Zero,
                                znak = (byte)(pozycjaOrgId.RABAT > decimal.Zero ? 2 : 0),
                                op_wydano = decimal.Zero,
                                op_przyjeto = decimal.Zero,
                                ilosc_new = linia.Qty,
                                ilosc_old = pozycjaOrgId.ILOSC,
                                fifo_lifo = "FIFO",
                                wycena = ' ',
                                akcja = "Upd",
                                id_poz_korygowanej = pozycjaOrgId.ID_POZ_DOK_MAG,
                                nr_paczki = "",
                                tryb_rejestracji = (byte)0,
                                zn_ceny = 'k',
                                czb_marza = 0,
                                nr_serii_we = "",
                                data_waznosci_we = 0,
                                TYP_TRANSKACJI_TRANSGRANICZNEJ = "nie dotyczy",
                                podlega_for = 0,
                                pomin_zmiany_cen = 0
                            }
                            , ref error
                        );
                        #endregion
                        // A position error is appended to earlier text and ends the run with the
                        // new document's id.
                        if (!string.IsNullOrWhiteSpace(error))
                        {
                            ErrMsg = ErrMsg + error + " " + Environment.NewLine;
                            return new Message { Id = (int)dokumentId.Value, Result = false, Msg = this.ErrMsg, StackTrace = string.Empty, KrajISO = krajISO, OrderERP = doc.ErpId.GetValueOrDefault() };
                        }
                    }

                    // An error from a position update has already returned above. The error set
                    // after creating the document is already in ErrMsg, so it appears once.
                    if (!string.IsNullOrWhiteSpace(error) && !ErrMsg.Contains(error))
                        ErrMsg = ErrMsg + error + " " + Environment.NewLine;
                    // Sends any pending tracked changes before the totals are calculated.
                    dbm.SubmitChanges();

                    #region dbm.JL_SumujDokumentHandlowy_Server(dokumentId ....)

                    // Zeroed before being passed by reference to the summing procedure.
                    sWartoscPrzychodow = 0;
                    sWartoscPrzychodowWal = 0;
                    sWartoscRozchodow = 0;
                    sWartoscRozchodowWal = 0;

                    dbm.JL_SumujDokumentHandlowy_Server
                        (
                        dokumentId : dokumentId,
                        jakieKwoty: 's',
                        bruttoNetto: wF_WAL_NAZWA,
                        waluta: (byte)4,
                        wartoscPrzychodow: ref sWartoscPrzychodow,
                        WARTOSC_PRZYCHODOW_WAL: ref sWartoscPrzychodowWal,
                        WARTOSC_ROZCHODOW: ref sWartoscRozchodow,
                        WARTOSC_ROZCHODOW_WAL: ref sWartoscRozchodowWal
                        );

                    //Korekty muszą mieć znak '-'	
                    sWartoscPrzychodow = sWartoscPrzychodow * znakPozycji;
                    // Nullable multiplication: 123.45 becomes -123.45, and a null total stays
                    // null.
                    sWartoscPrzychodowWal = sWartoscPrzychodowWal * znakPozycji;
                    sWartoscRozchodow = sWartoscRozchodow * znakPozycji;
                    sWartoscRozchodowWal = sWartoscRozchodowWal * znakPozycji;

                    #endregion

                    // Numbering inputs. They are filled either from the configured format or from
                    // the shop number, depending on NumeracjaReczna.
                    string wYROZNIK_NUMER = string.Empty;
                    byte? pmNUMER_AUTOMATYCZNY = null;
                    byte? pmNUMER_OKRESU = null;
                    byte? pmPG_ID = null;

                    if (doc.NumeracjaReczna == false)
                    {
                        // Automatic numbering reads the format, auto flag, period and group for
                        // this firm, type and warehouse.
                        dbm.JL_PobierzFormatNumeracji_Server(
                         firmaNumerId: doc.FirmaId,
                         typeDokument: 4,
                         typeId: (int)dfiTypId.Value,
                         defMag: magazyn,
                         format: ref wYROZNIK_NUMER,
                         num_auto: ref pmNUMER_AUTOMATYCZNY,
                         num_okres: ref pmNUMER_OKRESU,
                         pgId: ref pmPG_ID);

                        dbm.SubmitChanges();
                    }
                    else
                    {
                        // Manual numbering uses the shop's invoice number with the auto flag set
                        // to 1.
                        wYROZNIK_NUMER = doc.NumerSklepowyFaktury;
                        pmNUMER_AUTOMATYCZNY = 1;
                    }

                    #region UPDATE DOKUMENT_HANDLOWY uaktualnij znacznik
                    // ExecuteCommand sends {0} as a SQL parameter. This resets the listed header
                    // columns on the new document only.
                    dbm.ExecuteCommand(@"
                    update DOKUMENT_HANDLOWY set
                    WYROZNIK = '',
                    DOK_WAL_KRAJOWY = 0 ,
                    ID_BANKU = 0 , 
                    WEWNETRZNY = 0,
                    PRZELICZNIK_WAL_PZ = 0 ,
                    DATA_KURS_WAL_PZ = 0 , 
                    ID_WYSTAWCY_GRUPAVAT = 0 
                    where ID_DOKUMENTU_HANDLOWEGO = {0}", dokumentId);

                    #endregion

                    // .Value throws if the procedure left the total null, and that is handled by
                    // the catch.
                    decimal sWartoscBrutto = sWartoscRozchodow.Value;
                    decimal sZaliczka = 0;

                    decimal sWartoscBruttoWal = sWartoscRozchodowWal.Value;

                    // Only for a currency other than PLN. Because wF_TYP is fixed to "FVk",
                    // DOK_WAL_KRAJOWY gets 0. The conversion factor gets 1 and both rate dates get
                    // wF_FK_ID, which is 0.
                    if (doc.Currency != "PLN")
                    {
                        #region Update DOKUMENT_HANDLOWY (ID_DOKUMENTU_HANDLOWEGO,.... )

                        dbm.ExecuteCommand(
                       @"Update DOKUMENT_HANDLOWY set WYROZNIK='',DOK_WAL_KRAJOWY={1}, ID_BANKU=0, WEWNETRZNY = 0, PRZELICZNIK_WAL_PZ={3}, DATA_KURS_WAL={2}, DATA_KURS_WAL_PZ={2}, ID_WYSTAWCY_GRUPAVAT = 0   Where ID_DOKUMENTU_HANDLOWEGO={0} ",
                       dokumentId, (wF_TYP == "FV" ? 1 : 0), wF_FK_ID, wF_WAL_PRZELICZNIK);
                        #endregion
                    }

                    // Confirms the document. Placeholders are filled by position from the argument
                    // list, so adding or removing one argument shifts every later parameter. The
                    // number is "<auto>" unless numbering is manual. Remarks use PowodKorekty when
                    // it isn't blank, otherwise Uwaga. For PLN the currency fields are blank, 0
                    // and 1, and podlega_pp gets 3; otherwise it gets 0. @id_dok_korygowanego is
                    // the original document.
                    dbm.ExecuteCommand(@"DECLARE
	@return_value int
EXEC	@return_value = [dbo].[JL_ZatwierdzDokumentHandlowy_Server]
        @id_dok_handl = {0},
        @id_typu = {1},
        @numer = {2},
        @num_format = {3},
        @num_okresnumeracji = {4},
        @num_auto = {5},
        @num_niezalezna = {6},
        @id_firmy = {7},
        @id_mag = {8},
        @forma_platnosci = {9},
        @miejsce = {10},
        @data_wplywu = {11},
        @data_wystawienia =  {12},
        @data_sprzedazy =  {13},
        @id_kontrahenta =  {14},
        @id_platnika =  {15},
        @odebral =  {16},
        @uwagi =  {17},
        @rabat =  {18},
        @znak =  {19},
        @termin_plat =  {20},
        @zaliczka = {21},
        @wplata_biezaca = {22},
        @wplata_biezaca_wal = {23},
        @wartosc_netto = {24},
        @znak_wn = {25},
        @wartosc_brutto = {26},
        @dok_wal = {27},
        @sym_wal = {28},
        @przelicznik_wal = {29},
        @data_kursu_wal = {30},
        @wartosc_netto_wal = {31},
        @wartosc_brutto_wal = {32},
        @rodzaj_dok = {33},
        @brutto_netto = {34},
        @fifo_lifo = {35},
        @przeliczaj_ceny = {36},
        @id_dok_korygowanego = {37},
        @fiskalny_ok = {38},
        @id_kasy = {39},
        @id_uzytkownika = {40},
        @id_pracownika = {41},
        @tryb_rejestracji = {42},
        @id_rachunku = {43},
        @potwierdzony_ue = {44},
        @trojstronny_ue = {45},
        @id_fzal_org = {46},
        @uproszczony = {47},
        @zaliczka_odroczona = {48},
        @data_otrzymania = {49},
        @kraj_ewidencji_vat = {50},
        @numer_zewnetrzny =  {51} ,
        @podlega_pp =  {52} ,
        @data_uzgodnienia_korekty =  {53} ,
        @korekta_uzgodniona  =  {54}
SELECT	'Return Value' = @return_value", dokumentId, dfiTypId, doc.NumeracjaReczna ? wYROZNIK_NUMER : "<auto>", wYROZNIK_NUMER, pmNUMER_AUTOMATYCZNY,
                    (byte)(doc.NumeracjaReczna ? 2 : 1), (byte)(doc.IsIndependent ? 2 : 1),
                    doc.FirmaId, magazyn, wF_FORMA_PLATNOSCI.Nazwa, doc.Miejscowosc, gridata, gridata, gridata, this_kontr_id, this_kontr_id, "",
                    !string.IsNullOrWhiteSpace(doc.PowodKorekty) ? doc.PowodKorekty : doc.Uwaga, 0, (byte)2, gridata_term,
                    sZaliczka, (doc.Currency != "PLN" ? sWartoscBruttoWal : sWartoscBrutto), sWartoscBruttoWal,
                    sWartoscPrzychodow.GetValueOrDefault(), (byte)2, sWartoscRozchodow.GetValueOrDefault(),
                    (byte)(doc.Currency != "PLN" ? 1 : 0), doc.Currency != "PLN" ? doc.Currency : "",
                    doc.Currency != "PLN" ? wF_WAL_PRZELICZNIK : decimal.One,
                    doc.Currency != "PLN" ? wF_FK_ID : 0, sWartoscPrzychodowWal.GetValueOrDefault(), sWartoscRozchodowWal.GetValueOrDefault(), 's', wF_BRUTTONETTO, "FIFO",
                    (byte)0, doc.IdFAZal, (byte)0, doc.FiscalDevice, doc.UserId, doc.PracownikId, (byte)0, this_rachunek_id, (byte)1, (byte)0, 0, (byte)0, 0, gridata_mag, "PL",
                    "", (byte)(doc.Currency != "PLN" ? 0 : 3), gridata_mag, (byte)0);

                    // A settlement is generated only when the payment form asks for it. The amount
                    // is the foreign gross for other currencies and the negated expenditure total
                    // for PLN.
                    if (wF_FORMA_PLATNOSCI.GEN_AUTO_ROZLICZ > 0)
                    {
                        dbm.ExecuteCommand(@"DECLARE
	@return_value int
EXEC	@return_value = [dbo].[AP_GenerujRozliczenieDokumentuHandlowego]
		@id_firmy = {0},
		@id_mag = {1},
		@id_dok_handl = {2},
		@wplata_biezaca = {3},
		@sym_wal = {4},
		@zaliczka = {5},        
        @id_kasy = {6},
		@id_rachunku = {7},
		@id_uzytkownika = {8},
		@id_pracownika = {9},
        @znak_wn = {10}

SELECT	'Return Value' = @return_value", doc.FirmaId, magazyn, dokumentId, doc.Currency != "PLN" ? (decimal?)sWartoscBruttoWal : sWartoscRozchodow,
        doc.Currency != "PLN" ? doc.Currency : "", 0, doc.FiscalDevice, this_rachunek_id, doc.UserId, doc.PracownikId, 2);
                    }

                    #region Pozostałe Dane
                    // Each custom field is first resolved against the Dokument_handlowy fields.
                    // Entries with no resolved name or no value are skipped.
                    if (doc.PolaWlasne != null && doc.PolaWlasne.Count > 0)
                    {
                        foreach (UwagiPolaWlasne pw in doc.PolaWlasne)
                        {
                            string polawlasne = erp_api.wapro.sys.CheckCustomerField(pw.Pole, "Dokument_handlowy", (SqlConnection)Conn, (SqlTransaction)Trans);
                            if (!string.IsNullOrEmpty(polawlasne) && !string.IsNullOrEmpty(pw.Wartosc))
                            {
                                // A failed write overwrites ErrMsg and returns without KrajISO or
                                // OrderERP.
                                if (!ZmienPoleWlasne(dbm, (int)dokumentId.Value, polawlasne, pw.Wartosc))
                                {
                                    this.ErrMsg = string.Format("Błąd dodawaniu pola własnego *{0}* dla Faktury  o wartości *{1}*", polawlasne, pw.Wartosc);
                                    return new Message { Id = (int)dokumentId.Value, Result = false, Msg = this.ErrMsg, StackTrace = string.Empty };
                                }
                            }
                        }
                    }

                    #region Numerowanie Paragonów

                    // A receipt number is assigned only for a retail invoice with no tax id, in
                    // PLN, for country PL. Both codes are compared upper-cased.
                    if (doc.IsRetailInvoice && string.IsNullOrEmpty(doc.TAXID) && doc.Currency.ToUpper() == "PLN" && doc.Country.ToUpper() == "PL")
                    {
                        dbm.ExecuteCommand(@"DECLARE
	@return_value int
EXEC	@return_value = [dbo].[RM_NadajNumerParagonu]
		@id_dok_handl = {0}

SELECT	'Return Value' = @return_value", dokumentId);
                    }

                    #endregion

                    // When a positive ERP order id is present, its reservations are released. The
                    // same id is passed as the order and the session, with article and quantity 0.
                    if (doc.ErpId.HasValue && doc.ErpId > 0)
                        dbm.ExecuteCommand(@"DECLARE @return_value int EXEC    @return_value = [dbo].[RM_WycofajRezerwacjeDlaZaznZamowien] 
        @id_zamowienia = {0}, 
        @id_sesji      = {1}, 
        @id_artykulu   = {2},
        @ilosc         = {3} SELECT  'Return Value' = @return_value", doc.ErpId, doc.ErpId, 0, 0);

                    #endregion

                    // Success result. Msg holds the numbering format for now.
                    imsg = new Message { Id = (int)dokumentId.Value, Result = true, Msg = wYROZNIK_NUMER, StackTrace = string.Empty, KrajISO = krajISO, OrderERP = doc.ErpId.GetValueOrDefault() };
                }
                if (imsg.Result)
                {
                    // Runs after the context is disposed. It replaces Msg with the document number
                    // read back through the instance's connection and transaction.
                    imsg.Msg = GetNumerID((int)dokumentId.Value, (SqlConnection)Conn, (SqlTransaction)Trans);
                    imsg.IsCorrectionDocument = true;
                }

            }
            catch (Exception ex)
            {
                // Text collected earlier, such as a creation error, takes precedence over the
                // exception message. The failure result carries no document id.
                if (string.IsNullOrWhiteSpace(this.ErrMsg))
                    this.ErrMsg = ex.Message;
                imsg = new Message
                {
                    Result = false,
                    Msg = this.ErrMsg,
                    StackTrace = ex.StackTrace
                };
            }
            return imsg;
        }
    }
}
