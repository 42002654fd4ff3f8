using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;

namespace lormeVan.Set.Zamowienia
{
    public partial class ImportDokumentu
    {
        /// <summary>
        /// Writes the shop's order zam as an order of WAPRO MAG (3) inside the caller's connection
        /// and transaction (commit and rollback stay with the caller): the customer (GetKontrahentId),
        /// the order's header (Dodaj), its lines (the article by ERP_ID, else by its catalogue index
        /// or, with SzukajPoEAN, its bar code in the main warehouse; the VAT code by KodVat), the
        /// notes (Uwagi) and the approval
        /// that numbers it (ZatwierdzZam). wynik gets the order's Id and Numer and whether the
        /// warehouse can complete it. False with ErrMsg otherwise; EventID 1 when the order is
        /// already in the ERP, 34 when the ERP refuses the write.
        /// </summary>
        public bool Make(bralaVik.web.dok zam, lormeVan.Set.Connection.iConnection conn, DaneInput d, ref DaneOut wynik)
        {
            ErrMsg = string.Empty;
            if (d.IdProgramu != 3)
            {
                ErrMsg = string.Format("Dodawanie zamówienia nie jest obsługiwane dla programu {0}", d.IdProgramu);
                return false;
            }

            SqlConnection sql = conn.GetSQLConn();
            SqlTransaction trans = (SqlTransaction)conn.Dane.Trans;
            string numer = !string.IsNullOrEmpty(zam.NumerReplace) ? zam.NumerReplace : zam.Numer;

            if (IsCompleted(zam, conn, d))
            {
                wynik.EventID = 1;
                ErrMsg = string.Format("Zamówienie {0} już istnieje", numer);
                return false;
            }

            DaneW2S w2s = d.DaneW2S ?? new DaneW2S();
            int kontrahentId = GetKontrahentId(zam, d, w2s.FirmaId, sql, trans);
            if (kontrahentId <= 0)
            {
                ErrMsg = string.Format("Nie znaleziono kontrahenta zamówienia {0}", numer);
                return false;
            }

            DateTime data;
            if (!DateTime.TryParse(zam.Data, out data))
                data = DateTime.Now;

            Uwagi uwagi = new Uwagi(sql, trans, d.IdUstawienia, "sklep");
            // The keys of the invoice's notes (sklep_invoice.GetUwagi); the settings say which go on orders.
            uwagi.DodajElement("Uwagi", zam.Uwaga);
            uwagi.DodajElement("uwagihandlowca", zam.UwagaHandlowiec);
            uwagi.DodajElement("Uwaga (paczkomat, punkt odbioru)", zam.UwagaShipping);
            uwagi.DodajElement("Telefon", zam.F_Telefon);
            uwagi.DodajElement("E-mail klienta", zam.F_Mail);
            uwagi.DodajElement("NIP", zam.F_NIP);
            uwagi.DodajElement("Punkt odbioru", zam.Dok_PunktOdbioru);
            uwagi.DodajElement("Numer transakcji", zam.NumerTransakcji);

            erp_api.wapro.dokumenty.zamowienia.dokument dokument = new erp_api.wapro.dokumenty.zamowienia.dokument(sql, trans)
            {
                Dok_FirmaId = w2s.FirmaId,
                Dok_UzytkownikId = w2s.UzytkownikId,
                Dok_OdbiorcaId = kontrahentId,
                Dok_MagId = d.MagazynGlowny,
                Dok_PersonelId = d.Pracownik,
                Dok_DataWyst = data,
                Dok_Waluta = zam.Waluta ?? string.Empty,
                Dok_NrPelnyOryg = numer,
                Dok_Uwagi = uwagi.Stworz(d.IdUstawienia, true, false, false),
                // WAPRO MAG's document type of an order from a customer.
                Dok_Sygnatura = "ZO"
            };
            if (!dokument.Dodaj())
            {
                wynik.EventID = 34;
                ErrMsg = dokument.ErrMsgWF;
                return false;
            }

            foreach (bralaVik.web.dok_line l in zam.Linie)
            {
                if (l.Pomin)
                    continue;
                int towarId = l.ERP_ID.GetValueOrDefault() > 0 ? l.ERP_ID.Value : GetArtykulId(l, d, sql, trans);
                if (towarId <= 0)
                {
                    ErrMsg = string.Format("Nie znaleziono towaru {0} zamówienia {1}", d.SzukajPoEAN ? l.EAN : l.Symbol, numer);
                    return false;
                }
                decimal rabat;
                decimal.TryParse((l.Rabat ?? string.Empty).Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out rabat);
                erp_api.wapro.dokumenty.zamowienia.linie linia = new erp_api.wapro.dokumenty.zamowienia.linie(sql, trans)
                {
                    Ob_DokId = dokument.Dok_Id,
                    Ob_TowId = towarId,
                    Ob_VatId = KodVat(l, !string.IsNullOrEmpty(NipNabywcy(zam)), d),
                    Ob_Ilosc = l.Ilosc,
                    Ob_CenaNetto = l.CenaNetto,
                    Ob_CenaBrutto = l.CenaBrutto,
                    Ob_Rabat = rabat,
                    Ob_Jm = !string.IsNullOrEmpty(l.Jms) ? l.Jms : d.DomyslnaJednostka,
                    Ob_Opis = l.Opis,
                    Rezerwuj = d.ReservationType > 0,
                    WalutaSymbol = zam.Waluta ?? string.Empty,
                    DataDodania = data
                };
                if (!linia.Dodaj())
                {
                    wynik.EventID = 34;
                    ErrMsg = linia.ErrMsg;
                    return false;
                }
            }

            if (!dokument.ZatwierdzZam())
            {
                wynik.EventID = 34;
                ErrMsg = dokument.ErrMsgWF;
                return false;
            }

            wynik.Id = dokument.Dok_Id;
            using (SqlCommand cmd = new SqlCommand("SELECT NUMER FROM ZAMOWIENIE WHERE ID_ZAMOWIENIA = @id", sql, trans))
            {
                cmd.Parameters.Add("@id", SqlDbType.Decimal).Value = dokument.Dok_Id;
                object o = cmd.ExecuteScalar();
                wynik.Numer = o == null || o == DBNull.Value ? string.Empty : Convert.ToString(o);
            }
            wynik.Kompletacja = WFMAG.KompletacjaZamowienia(dokument.Dok_Id, d.ReservationType, false, false, d.MagazynGlowny, string.Empty,
                d.MagazynGlowny, new System.Collections.Generic.List<WFMAG.CheckTowar>(), sql, trans, null).Complete;
            return true;
        }

        /// <summary>
        /// The WAPRO MAG customer of the order in the company firmaId: a buyer without NIP (a
        /// retail buyer) with NowyDetal gets a new customer under its name (NowyKontrahent); the
        /// customer the settings name (SymbolWymuszonegoKontrahenta, by its short name NAZWA) when
        /// they force it (CzyWymusicSymbolKontrahenta; with CzyWymusicSymbolBezNip only for a buyer
        /// without NIP) or, with PustyNipDetal, for a buyer without NIP; else the customer with the
        /// buyer's NIP; 0 when none.
        /// </summary>
        private static int GetKontrahentId(bralaVik.web.dok zam, DaneInput d, int firmaId, SqlConnection sql, SqlTransaction trans)
        {
            string kolumna, wartosc;
            string nip = NipNabywcy(zam);
            if (string.IsNullOrEmpty(nip) && d.NowyDetal)
                return NowyKontrahent(zam, firmaId, sql, trans);
            if (!string.IsNullOrEmpty(d.SymbolWymuszonegoKontrahenta)
                && ((d.CzyWymusicSymbolKontrahenta && (string.IsNullOrEmpty(nip) || !d.CzyWymusicSymbolBezNip)) || (d.PustyNipDetal && string.IsNullOrEmpty(nip))))
            {
                kolumna = "NAZWA";
                wartosc = d.SymbolWymuszonegoKontrahenta;
            }
            else
            {
                kolumna = "NIP";
                wartosc = nip;
                if (string.IsNullOrEmpty(wartosc))
                    return 0;
            }
            using (SqlCommand cmd = new SqlCommand("SELECT TOP 1 ID_KONTRAHENTA FROM KONTRAHENT WHERE " + kolumna + " = @wartosc AND ID_FIRMY = @firma ORDER BY ID_KONTRAHENTA", sql, trans))
            {
                cmd.Parameters.Add("@wartosc", SqlDbType.VarChar, 255).Value = wartosc;
                cmd.Parameters.Add("@firma", SqlDbType.Decimal).Value = firmaId;
                object o = cmd.ExecuteScalar();
                return o == null || o == DBNull.Value ? 0 : Convert.ToInt32(o);
            }
        }

        /// <summary>The buyer's NIP: the buyer address's, else the order's.</summary>
        private static string NipNabywcy(bralaVik.web.dok zam)
        {
            return zam.Nabywca != null && !string.IsNullOrEmpty(zam.Nabywca.NIP) ? zam.Nabywca.NIP : zam.F_NIP;
        }

        /// <summary>
        /// A new WAPRO MAG customer of the company firmaId under the buyer's name, written by the
        /// WAPRO contractor writer with the next free id; its id, 0 when the write fails.
        /// </summary>
        private static int NowyKontrahent(bralaVik.web.dok zam, int firmaId, SqlConnection sql, SqlTransaction trans)
        {
            erp_api.wapro.kontrahenci.kontrahent kontrahent = new erp_api.wapro.kontrahenci.kontrahent(sql, trans)
            {
                Kh_Id = erp_api.wapro.sys.IdentityKh(sql, trans),
                Kh_IdFirmy = firmaId,
                Kh_Symbol = zam.Nabywca != null && !string.IsNullOrEmpty(zam.Nabywca.Nazwa) ? zam.Nabywca.Nazwa : zam.F_Nazwa
            };
            return kontrahent.Dodaj() ? kontrahent.Kh_Id : 0;
        }

        /// <summary>
        /// The WAPRO MAG VAT code of the line: its rate as the shop handlers fill it (VatW 0.23 is
        /// "23"), or the code (NewVAT) that the shop's VAT map (VatMaps) gives for that rate and kind
        /// of buyer (a company: one with a NIP).
        /// </summary>
        private static string KodVat(bralaVik.web.dok_line l, bool firma, DaneInput d)
        {
            string stawka = (l.VatW * 100).ToString("0.##", CultureInfo.InvariantCulture);
            VatMap map = (d.VatMaps ?? new System.Collections.Generic.List<VatMap>()).FirstOrDefault(m => m.VAT == stawka && m.IsCompany == firma);
            return map != null ? map.NewVAT : stawka;
        }

        /// <summary>
        /// The article of the line in the main warehouse: by its bar code (KOD_KRESKOWY) with
        /// SzukajPoEAN, else by its catalogue index (INDEKS_KATALOGOWY); 0 when none.
        /// </summary>
        private static int GetArtykulId(bralaVik.web.dok_line l, DaneInput d, SqlConnection sql, SqlTransaction trans)
        {
            string kolumna = d.SzukajPoEAN ? "KOD_KRESKOWY" : "INDEKS_KATALOGOWY";
            using (SqlCommand cmd = new SqlCommand("SELECT TOP 1 ID_ARTYKULU FROM ARTYKUL WHERE " + kolumna + " = @wartosc AND ID_MAGAZYNU = @magazyn ORDER BY ID_ARTYKULU", sql, trans))
            {
                cmd.Parameters.Add("@wartosc", SqlDbType.VarChar, 255).Value = (d.SzukajPoEAN ? l.EAN : l.Symbol) ?? string.Empty;
                cmd.Parameters.Add("@magazyn", SqlDbType.Decimal).Value = d.MagazynGlowny;
                object o = cmd.ExecuteScalar();
                return o == null || o == DBNull.Value ? 0 : Convert.ToInt32(o);
            }
        }
    }
}
