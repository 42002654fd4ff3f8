using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace subiekt_api
{
    /// <summary>
    /// Look-ups in Subiekt GT's customer tables (kh__Kontrahent, adr__Ewid, tel__Ewid,
    /// sl_Panstwo, sl_Wojewodztwo) for the customer side of the orders import, each through the
    /// caller's connection and transaction. A look-up that finds nothing, or fails, gives 0 (an
    /// id), an empty text or false, as the callers test it.
    /// </summary>
    public static class sys
    {
        /// <summary>
        /// The id column of each table whose new ids Identity hands out; other tables use the
        /// column prefix of their name plus "_Id" (adr__Ewid: adr_Id).
        /// </summary>
        private static readonly Dictionary<string, string> Klucze = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "kh_Pracownik", "pk_Id" },
            { "adr_Email", "am_Id" }
        };

        /// <summary>
        /// The next free id of the table (the highest id plus one, 1 for an empty table), as the
        /// WAPRO side does it (erp_api.wapro.sys.IdentityKh).
        /// </summary>
        public static int Identity(string tabela, SqlConnection conn, SqlTransaction trans)
        {
            string klucz;
            if (!Klucze.TryGetValue(tabela, out klucz))
            {
                klucz = tabela.Split('_')[0] + "_Id";
            }
            int id = Wartosc<int>(string.Format("SELECT ISNULL(MAX([{0}]), 0) + 1 FROM [{1}]", klucz.Replace("]", "]]"), tabela.Replace("]", "]]")), conn, trans);
            return id > 0 ? id : 1;
        }

        /// <summary>
        /// A number as the phone look-ups compare it: spaces, dashes, dots and brackets
        /// removed, so "+48 (12) 345-67-89" gives "+48123456789".
        /// </summary>
        public static string NormalizePhone(string numer)
        {
            if (string.IsNullOrWhiteSpace(numer))
            {
                return string.Empty;
            }
            return new string(numer.Where(c => c != ' ' && c != '-' && c != '.' && c != '(' && c != ')').ToArray()).Trim();
        }

        private const string NipSql = "REPLACE(REPLACE(ISNULL(adr_NIP, ''), '-', ''), ' ', '')";
        private const string TelefonSql = "REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(ISNULL(tel_Numer, ''), ' ', ''), '-', ''), '.', ''), '(', ''), ')', '')";

        public static int znajdzKontrahentaSymbol(string symbol, SqlConnection conn, SqlTransaction trans)
        {
            return Wartosc<int>("SELECT TOP 1 kh_Id FROM kh__Kontrahent WHERE kh_Symbol = @symbol ORDER BY kh_Id", conn, trans, new SqlParameter("@symbol", (object)symbol ?? string.Empty));
        }

        public static string GetSymbolKontrahenta(int kh, SqlConnection conn, SqlTransaction trans)
        {
            return Wartosc<string>("SELECT kh_Symbol FROM kh__Kontrahent WHERE kh_Id = @kh", conn, trans, new SqlParameter("@kh", kh)) ?? string.Empty;
        }

        /// <summary>
        /// How many customers have this NIP (without dashes and spaces) on their main address.
        /// </summary>
        public static int znajdzKontrahentaCount(string nip, SqlConnection conn, SqlTransaction trans)
        {
            return Wartosc<int>("SELECT COUNT(DISTINCT adr_IdObiektu) FROM adr__Ewid WHERE adr_TypAdresu = 1 AND " + NipSql + " = @nip", conn, trans, new SqlParameter("@nip", (object)nip ?? string.Empty));
        }

        public static int znajdzKontrahentaNIPEmail(string nip, string mail, SqlConnection conn, SqlTransaction trans)
        {
            return Wartosc<int>("SELECT TOP 1 kh_Id FROM kh__Kontrahent INNER JOIN adr__Ewid ON adr_IdObiektu = kh_Id AND adr_TypAdresu = 1 WHERE " + NipSql + " = @nip AND kh_EMail = @mail ORDER BY kh_Id", conn, trans,
                new SqlParameter("@nip", (object)nip ?? string.Empty), new SqlParameter("@mail", (object)mail ?? string.Empty));
        }

        /// <summary>
        /// The customer whose main address's NIP, letters and digits only and upper case, is
        /// vatKey (so "PL 123-456-78-90" matches "PL1234567890").
        /// </summary>
        public static int znajdzKontrahenta(string vatKey, SqlConnection conn, SqlTransaction trans)
        {
            return Wartosc<int>("SELECT TOP 1 adr_IdObiektu FROM adr__Ewid WHERE adr_TypAdresu = 1 AND UPPER(REPLACE(REPLACE(REPLACE(REPLACE(" + NipSql + ", '.', ''), '/', ''), '_', ''), ',', '')) = @nip ORDER BY adr_IdObiektu", conn, trans,
                new SqlParameter("@nip", (object)vatKey ?? string.Empty));
        }

        public static int znajdzKontrahentaTelefon(string numer, SqlConnection conn, SqlTransaction trans)
        {
            if (string.IsNullOrEmpty(numer))
            {
                return 0;
            }
            return Wartosc<int>("SELECT TOP 1 adr_IdObiektu FROM tel__Ewid INNER JOIN adr__Ewid ON tel_IdAdresu = adr_Id WHERE " + TelefonSql + " = @numer ORDER BY adr_IdObiektu", conn, trans,
                new SqlParameter("@numer", numer));
        }

        /// <summary>
        /// A private person (kh_Osoba) with this e-mail.
        /// </summary>
        public static int znajdzKontrahentaEmailOsoba(string mail, SqlConnection conn, SqlTransaction trans)
        {
            return Wartosc<int>("SELECT TOP 1 kh_Id FROM kh__Kontrahent WHERE kh_EMail = @mail AND kh_Osoba = 1 ORDER BY kh_Id", conn, trans, new SqlParameter("@mail", (object)mail ?? string.Empty));
        }

        /// <summary>
        /// Whether any address of the customer carries a NIP.
        /// </summary>
        public static bool MaNipWHistorii(int kh, SqlConnection conn, SqlTransaction trans)
        {
            return Wartosc<int>("SELECT COUNT(*) FROM adr__Ewid WHERE adr_IdObiektu = @kh AND " + NipSql + " <> ''", conn, trans, new SqlParameter("@kh", kh)) > 0;
        }

        /// <summary>
        /// The customer's first address of the type (1 main, 2 correspondence, 11 delivery).
        /// </summary>
        public static int znajdzAdres(int kh, int typ, SqlConnection conn, SqlTransaction trans)
        {
            return Wartosc<int>("SELECT TOP 1 adr_Id FROM adr__Ewid WHERE adr_IdObiektu = @kh AND adr_TypAdresu = @typ ORDER BY adr_Id", conn, trans, new SqlParameter("@kh", kh), new SqlParameter("@typ", typ));
        }

        /// <summary>
        /// The customer's latest address of the type.
        /// </summary>
        public static int znajdzAdres2(int kh, int typ, SqlConnection conn, SqlTransaction trans)
        {
            return Wartosc<int>("SELECT TOP 1 adr_Id FROM adr__Ewid WHERE adr_IdObiektu = @kh AND adr_TypAdresu = @typ ORDER BY adr_Id DESC", conn, trans, new SqlParameter("@kh", kh), new SqlParameter("@typ", typ));
        }

        public static int znajdzAdresKraj(int kh, int typ, SqlConnection conn, SqlTransaction trans)
        {
            return Wartosc<int>("SELECT TOP 1 ISNULL(adr_IdPanstwo, 0) FROM adr__Ewid WHERE adr_IdObiektu = @kh AND adr_TypAdresu = @typ ORDER BY adr_Id", conn, trans, new SqlParameter("@kh", kh), new SqlParameter("@typ", typ));
        }

        /// <summary>
        /// The whole address of the type, with its country's code; empty fields when the customer
        /// has none.
        /// </summary>
        public static AdresPelny znajdzCalyAdres(int kh, int typ, SqlConnection conn, SqlTransaction trans)
        {
            AdresPelny adres = new AdresPelny();
            try
            {
                using (SqlCommand cmd = new SqlCommand("SELECT TOP 1 adr_Nazwa, adr_NazwaPelna, adr_NIP, adr_Ulica, adr_NrDomu, adr_NrLokalu, adr_Kod, adr_Miejscowosc, adr_Telefon, pa_KodPanstwaUE FROM adr__Ewid LEFT JOIN sl_Panstwo ON pa_Id = adr_IdPanstwo WHERE adr_IdObiektu = @kh AND adr_TypAdresu = @typ ORDER BY adr_Id", conn, trans))
                {
                    cmd.Parameters.AddWithValue("@kh", kh);
                    cmd.Parameters.AddWithValue("@typ", typ);
                    using (SqlDataReader r = cmd.ExecuteReader())
                    {
                        if (r.Read())
                        {
                            Func<int, string> t = i => r.IsDBNull(i) ? string.Empty : Convert.ToString(r.GetValue(i));
                            adres.Nazwa = t(0);
                            adres.NazwaPelna = t(1);
                            adres.NIP = t(2);
                            adres.Ulica = t(3);
                            adres.NrDomu = t(4);
                            adres.NrLokalu = t(5);
                            adres.KodPocztowy = t(6);
                            adres.Miejscowosc = t(7);
                            adres.Telefon = t(8);
                            adres.Panstwo = t(9);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return adres;
        }

        /// <summary>
        /// The country named as given.
        /// </summary>
        public static int znajdzPanstwo(string nazwa, SqlConnection conn, SqlTransaction trans)
        {
            return Wartosc<int>("SELECT TOP 1 pa_Id FROM sl_Panstwo WHERE pa_Nazwa = @nazwa", conn, trans, new SqlParameter("@nazwa", (object)nazwa ?? string.Empty));
        }

        /// <summary>
        /// The country whose code is the given symbol ("PL", "DE").
        /// </summary>
        public static int znajdzPanstwoSymbol(string symbol, SqlConnection conn, SqlTransaction trans)
        {
            return Wartosc<int>("SELECT TOP 1 pa_Id FROM sl_Panstwo WHERE pa_KodPanstwaUE = @symbol", conn, trans, new SqlParameter("@symbol", (object)symbol ?? string.Empty));
        }

        public static int znajdzWojewodztwo(string nazwa, SqlConnection conn, SqlTransaction trans)
        {
            return Wartosc<int>("SELECT TOP 1 woj_Id FROM sl_Wojewodztwo WHERE woj_Nazwa = @nazwa", conn, trans, new SqlParameter("@nazwa", (object)nazwa ?? string.Empty));
        }

        /// <summary>
        /// The first column of the first row, or the type's default when there is no row, it is
        /// NULL, or the query fails.
        /// </summary>
        internal static T Wartosc<T>(string sql, SqlConnection conn, SqlTransaction trans, params SqlParameter[] parametry)
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand(sql, conn, trans))
                {
                    cmd.Parameters.AddRange(parametry);
                    object wynik = cmd.ExecuteScalar();
                    if (wynik == null || wynik == DBNull.Value)
                    {
                        return default(T);
                    }
                    return (T)Convert.ChangeType(wynik, typeof(T));
                }
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }

    /// <summary>
    /// An address as sys.znajdzCalyAdres reads it; Panstwo is the country's code.
    /// </summary>
    public class AdresPelny
    {
        public string Nazwa { get; set; } = string.Empty;
        public string NazwaPelna { get; set; } = string.Empty;
        public string NIP { get; set; } = string.Empty;
        public string Ulica { get; set; } = string.Empty;
        public string NrDomu { get; set; } = string.Empty;
        public string NrLokalu { get; set; } = string.Empty;
        public string KodPocztowy { get; set; } = string.Empty;
        public string Miejscowosc { get; set; } = string.Empty;
        public string Telefon { get; set; } = string.Empty;
        public string Panstwo { get; set; } = string.Empty;
    }
}
