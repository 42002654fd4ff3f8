using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace lormeVan.Set.Zamowienia
{
    public partial class ImportDokumentu
    {
        /// <summary>
        /// Writes the shop's order zam as an order of WAPRO MAG (3) inside the caller's connection
        /// and transaction (commit and rollback stay with the caller): the customer (the forced
        /// one by its short name NAZWA, else the one with the buyer's NIP), the order's header
        /// (Dodaj), its lines (the article by ERP_ID, else by its catalogue index or, with
        /// SzukajPoEAN, its bar code in the main warehouse), the notes (Uwagi) and the approval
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
                    Ob_VatId = (int)l.Vat,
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
        /// The WAPRO MAG customer of the order in the company firmaId: the forced customer by its
        /// short name (NAZWA) when the settings force one, else the customer with the buyer's NIP;
        /// 0 when none.
        /// </summary>
        private static int GetKontrahentId(bralaVik.web.dok zam, DaneInput d, int firmaId, SqlConnection sql, SqlTransaction trans)
        {
            string kolumna, wartosc;
            if (d.CzyWymusicSymbolKontrahenta && !string.IsNullOrEmpty(d.SymbolWymuszonegoKontrahenta))
            {
                kolumna = "NAZWA";
                wartosc = d.SymbolWymuszonegoKontrahenta;
            }
            else
            {
                kolumna = "NIP";
                wartosc = zam.Nabywca != null && !string.IsNullOrEmpty(zam.Nabywca.NIP) ? zam.Nabywca.NIP : zam.F_NIP;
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
