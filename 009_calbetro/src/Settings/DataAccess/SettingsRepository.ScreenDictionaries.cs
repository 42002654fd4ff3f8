using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;
using lormeVan.Get.Ustawienia;
using ErpQueries;

namespace Settings.DataAccess
{
    /// <summary>
    /// The dictionaries the shop settings screen loads into its DataSet. Each table is named as the
    /// screen reads it (DSA.Tables["..."]) and its columns as the screen binds them.
    /// </summary>
    internal partial class SettingsRepository
    {
        /// <summary>
        /// Document types of the print template map (the program's wzorce_wydruku_typ_dokumentu).
        /// </summary>
        public DataTable LadowanieMapyWzorcowWydrukow()
        {
            return Ladowanie("wzorce_wydruku_typ_dokumentu", "SELECT wzp_id, wzp_RAPORT_NAZWA FROM emow2s.dbo.wzorce_wydruku_typ_dokumentu ORDER BY wzp_RAPORT_NAZWA");
        }

        /// <summary>
        /// Print templates (the program's wzorce_wydruku), with IDWzor and nazwa as the invoice
        /// template combo binds them.
        /// </summary>
        public DataTable LadowanieWzorcowWydrukow()
        {
            return Ladowanie("wzorydruku", "SELECT wz_id, wz_RAPORT_NAZWA, wz_id AS IDWzor, wz_RAPORT_NAZWA AS nazwa FROM emow2s.dbo.wzorce_wydruku ORDER BY wz_RAPORT_NAZWA");
        }

        /// <summary>
        /// The active VAT rates (STAWKA_VAT, by their code) and the EU countries' rates
        /// (STAWKA_VAT_UE, Magazyn 1), as the VAT map reads them: Id, Nazwa, Magazyn.
        /// </summary>
        public DataTable LadowanieStawkaVAT2()
        {
            return Ladowanie("VAT", @"SELECT KOD_VAT AS Id, KOD_VAT AS Nazwa, 0 AS Magazyn FROM dbo.STAWKA_VAT WHERE AKTYWNY = 1
                UNION ALL
                SELECT CONVERT(varchar(20), ID_VATUE) AS Id, SYM_KRAJU + ' ' + CONVERT(varchar(20), STAWKA) AS Nazwa, 1 AS Magazyn FROM dbo.STAWKA_VAT_UE WHERE AKTYWNY = 1");
        }

        /// <summary>
        /// The availability dictionary (dictionaries_availability): IDEcho and Name.
        /// </summary>
        public DataTable LadowanieDostepnoscProduktu()
        {
            return Ladowanie("sDostepnosc", "SELECT idDictionary AS IDEcho, name AS Name FROM dbo.dictionaries_availability ORDER BY name");
        }

        /// <summary>
        /// The ERP's payment forms (FORMA_PLATNOSCI) as the moderated-payment combos
        /// bind them (IDPlatnosciModerowane, FormaPlatnosci).
        /// </summary>
        public DataTable LadowanieFormyPlatnosci(LadowanieFormyPlatnoscTyp typ)
        {
            return FormyPlatnosci("PlatnosciModerowane");
        }

        /// <summary>
        /// The same payment forms; _query only names the returned table.
        /// </summary>
        public DataTable LadowanieFormyPlatnosci(string _query)
        {
            return FormyPlatnosci(_query);
        }

        /// <summary>
        /// Columns of the product (ARTYKUL) that can give the shop's product name.
        /// </summary>
        public DataTable LadowanieNazwyProduktu()
        {
            return PolaArtykulu("P_uProdNazwa", false);
        }

        /// <summary>
        /// Columns of the product that can give the shop's symbol: the short text columns, or every
        /// text column when wszystkie is set.
        /// </summary>
        public DataTable LadowanieSymboluProduktu(bool wszystkie)
        {
            return PolaArtykulu("P_uProdSymbol", !wszystkie);
        }

        /// <summary>
        /// Columns of the product that can give the shop's description.
        /// </summary>
        public DataTable LadowanieOpisu()
        {
            return PolaArtykulu("P_uProdOpis", false);
        }

        /// <summary>
        /// Columns of the product that can give the shop's short description.
        /// </summary>
        public DataTable LadowanieSkroconegoOpisu()
        {
            return PolaArtykulu("P_uProdOpisSkrocony", false);
        }

        /// <summary>
        /// The products' own fields, read with the query the program's configuration holds
        /// (appSettings polaWlasneWFMAG: columns id and nazwa), as the shop forms read them.
        /// </summary>
        public List<Record> LadowaniePolWlasnych()
        {
            return Rekordy(Ladowanie("polaWlasne", ConfigurationManager.AppSettings["polaWlasneWFMAG"]), "id", "nazwa", "id");
        }

        /// <summary>
        /// The own text fields of the products (as LadowaniePolWlasnych()) or of the orders
        /// (POLE1 ... of ZAMOWIENIE: Id the field's number, Name and SKU its column).
        /// </summary>
        public List<Record> LadowaniePolWlasnych(TypeField typ)
        {
            if (typ == TypeField.TowaryTekstowe)
                return LadowaniePolWlasnych();
            return Rekordy(Ladowanie("PolaWlasneZamowienia", @"SELECT CONVERT(int, SUBSTRING(COLUMN_NAME, 5, 3)) AS ID, COLUMN_NAME AS NAME
                FROM INFORMATION_SCHEMA.COLUMNS
                WHERE TABLE_NAME = 'ZAMOWIENIE' AND COLUMN_NAME LIKE 'POLE[0-9]%' AND DATA_TYPE IN ('varchar', 'nvarchar', 'char', 'nchar')
                ORDER BY ORDINAL_POSITION"), "ID", "NAME", "NAME");
        }

        /// <summary>
        /// Sellers (the ERP's employees of IdFirmy) with their note and PIN for the shop, empty
        /// until set on the screen.
        /// </summary>
        public DataTable LadowanieHandlowcow()
        {
            return Pracownicy("Sprzedawcy", "SELECT ID_PRACOWNIKA AS SprzId, NAZWISKO + ' ' + IMIE AS SprzNazwa, CONVERT(varchar(255), '') AS SprzOpis, CONVERT(varchar(20), '') AS SprzPin FROM PRACOWNIK WHERE ID_FIRMY = @firma ORDER BY NAZWISKO, IMIE");
        }

        /// <summary>
        /// Sellers as the shop-to-shop settings read them: Id and Name.
        /// </summary>
        public DataTable LadowanieHandlowcowS2S()
        {
            return Pracownicy("HandlowcyS2S", "SELECT ID_PRACOWNIKA AS ID, NAZWISKO + ' ' + IMIE AS NAME FROM PRACOWNIK WHERE ID_FIRMY = @firma ORDER BY NAZWISKO, IMIE");
        }

        /// <summary>
        /// Employees of IdFirmy as the seller combo binds them (PracownikId, wyswietl).
        /// </summary>
        public DataTable LadowaniePracownikow(LadowaniePracownikowTypOperator typ)
        {
            return Pracownicy("PracownicyShop", "SELECT ID_PRACOWNIKA AS PracownikId, NAZWISKO + ' ' + IMIE AS wyswietl FROM PRACOWNIK WHERE ID_FIRMY = @firma ORDER BY NAZWISKO, IMIE");
        }

        /// <summary>
        /// Numeric columns of the product that can give its weight (CechaKod, wyswietl).
        /// </summary>
        public DataTable LadowanieWag()
        {
            return Ladowanie("CechyTow", @"SELECT COLUMN_NAME AS CechaKod, COLUMN_NAME AS wyswietl
                FROM INFORMATION_SCHEMA.COLUMNS
                WHERE TABLE_NAME = 'ARTYKUL' AND DATA_TYPE IN ('decimal', 'numeric', 'float', 'real', 'money')
                ORDER BY ORDINAL_POSITION");
        }

        /// <summary>
        /// The article groups as records; typ and magazyn only name the returned table.
        /// </summary>
        public List<Record> LadowanieGrupyTw(string typ, string magazyn)
        {
            return Rekordy(Ladowanie(typ + magazyn, "SELECT ID, NAME, CODE FROM dbo.ArticleGroup"), "ID", "NAME", "CODE");
        }

        /// <summary>
        /// The payment forms for the payment-channel combo (ExpTowKanaly, KanalOpis).
        /// </summary>
        public DataTable LadowaniePlatnosciSubiekt()
        {
            return Ladowanie("Kanaly", "SELECT Id AS ExpTowKanaly, Nazwa AS KanalOpis FROM dbo.FORMA_PLATNOSCI ORDER BY Nazwa");
        }

        /// <summary>
        /// The product parameters that meet warunek (a condition on the parameter query's
        /// columns), as the extra-field tables show them.
        /// </summary>
        public List<ProductParametr> LadowanieParametrow(string warunek)
        {
            QueryCatalog _Slowniki = new QueryCatalog();
            DataTable dt = Ladowanie("Parametry", "SELECT * FROM (" + _Slowniki.parametry() + ") AS p WHERE " + warunek);
            List<ProductParametr> lista = new List<ProductParametr>();
            foreach (DataRow r in dt.Rows)
            {
                lista.Add(new ProductParametr()
                {
                    Cecha_ID = dt.Columns.Contains("Cecha_ID") && !r.IsNull("Cecha_ID") ? Convert.ToInt32(r["Cecha_ID"]) : 0,
                    Cecha_ERP = dt.Columns.Contains("Cecha_ERP") ? r["Cecha_ERP"].ToString() : string.Empty,
                    Nazwa = dt.Columns.Contains("Nazwa") ? r["Nazwa"].ToString() : string.Empty,
                    Opis = dt.Columns.Contains("Opis") ? r["Opis"].ToString() : string.Empty
                });
            }
            return lista;
        }

        /// <summary>
        /// The ERP's users (UZYTKOWNIK) as records.
        /// </summary>
        public List<Record> Users()
        {
            return Rekordy(Ladowanie("Uzytkownicy", "SELECT ID_UZYTKOWNIKA AS ID, NAZWA AS NAME FROM UZYTKOWNIK ORDER BY NAZWA"), "ID", "NAME", "NAME");
        }

        /// <summary>
        /// The price lists a customer can default to (CENA of IdFirmy).
        /// </summary>
        public List<Record> GroupPrices()
        {
            List<SqlParameter> p = new List<SqlParameter>() { new SqlParameter("@firma", SqlDbType.Int) { Value = IdFirmy } };
            return Rekordy(Ladowanie("Ceny", "SELECT ID_CENY AS ID, NAZWA AS NAME FROM dbo.CENA WHERE ID_FIRMY = @firma ORDER BY KOLEJNOSC", p), "ID", "NAME", "NAME");
        }

        /// <summary>
        /// The reservation kinds of an order (dbo.ReservationOrderType) as records.
        /// </summary>
        public List<Record> Rezerwacja()
        {
            return Rekordy(Ladowanie("Rezerwacja", "SELECT ID, NAME, CODE FROM dbo.ReservationOrderType"), "ID", "NAME", "CODE");
        }

        private DataTable FormyPlatnosci(string tabela)
        {
            return Ladowanie(tabela, "SELECT Id, Nazwa, Id AS IDPlatnosciModerowane, Nazwa AS FormaPlatnosci FROM dbo.FORMA_PLATNOSCI ORDER BY Nazwa");
        }

        private DataTable Pracownicy(string tabela, string sql)
        {
            List<SqlParameter> p = new List<SqlParameter>() { new SqlParameter("@firma", SqlDbType.Int) { Value = IdFirmy } };
            return Ladowanie(tabela, sql, p);
        }

        /// <summary>
        /// The text columns of ARTYKUL (ID and DeAlias the column, Name the same), only those of up
        /// to 50 characters when krotkie is set.
        /// </summary>
        private DataTable PolaArtykulu(string tabela, bool krotkie)
        {
            return Ladowanie(tabela, @"SELECT COLUMN_NAME AS ID, COLUMN_NAME AS DeAlias, COLUMN_NAME AS Name
                FROM INFORMATION_SCHEMA.COLUMNS
                WHERE TABLE_NAME = 'ARTYKUL' AND DATA_TYPE IN ('varchar', 'nvarchar', 'char', 'nchar', 'text', 'ntext')"
                + (krotkie ? " AND CHARACTER_MAXIMUM_LENGTH BETWEEN 1 AND 50" : string.Empty)
                + " ORDER BY ORDINAL_POSITION");
        }
    }
}
