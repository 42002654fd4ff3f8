/*
 * Holds one size and colour stock row of a product and renders it as a single T-SQL exec statement
 * into Queries. Several argument layouts (Make through Make4Zdjecie and the Update methods) each
 * call a different stored procedure. Most of these lines refer to @IdProdukt, a variable that the
 * batch running them must declare and set; UpdateIdDystrybutora2 and UpdateId_IAI do not use it.
 * Strings are quoted after doubling single quotes, decimals are written with a dot, and dates use
 * the pattern described on Make. Separately, the static Usun, Zeruj and UpdateCena run at once on
 * a connection and transaction the caller supplies, and report failure only as false.
 */
using System;
using System.Globalization;
using ixraLio.objekty;
using System.Data.SqlClient;

namespace ixraLio.objekty.baza.action
{
    public class produkty_rozmiary
    {
        #region Zmienne
        private int pr_id = 0;
        private int pr_Produkt = 0;
        private string pr_rozmiar = string.Empty;
        private string pr_kolor = string.Empty;
        private decimal pr_ilosc = 0;
        private string queries;
        /// <summary>
        /// If this date is never set, it stays at DateTime.MinValue and is written as
        /// 0001-01-01T00:00:00.
        /// </summary>
        private DateTime pr_dodanie;
        private DateTime pr_modyfikacja;
        private int pr_dystrybutor = 0;
        #endregion
        #region Funkcje
        public int Pr_id
        {
            get { return pr_id; }
            set { pr_id = value; }
        }

        public int Pr_Produkt
        {
            get { return pr_Produkt; }
            set { pr_Produkt = value; }
        }
        public string Pr_rozmiar
        {
            get { return pr_rozmiar; }
            set { pr_rozmiar = value; }
        }
        public string Pr_kolor
        {
            get { return pr_kolor; }
            set { pr_kolor = value; }
        }
        public decimal Pr_Ilosc
        {
            get { return pr_ilosc; }
            set { pr_ilosc = value; }
        }

        public string Queries
        {
            get { return queries; }
            set { queries = value; }
        }

        public DateTime Pr_dodanie
        {
            get { return pr_dodanie; }
            set { pr_dodanie = value; }
        }

        public DateTime Pr_modyfikacja
        {
            get { return pr_modyfikacja; }
            set { pr_modyfikacja = value; }
        }
        private string pr_IdDystrybutora = string.Empty;
        private string pr_IdDystrybutora2 = string.Empty;
        private string pr_EAN = string.Empty;

        public string Pr_IdDystrybutora
        {
            get { return pr_IdDystrybutora; }
            set { pr_IdDystrybutora = value; }
        }
        public string Pr_IdDystrybutora2
        {
            get { return pr_IdDystrybutora2; }
            set { pr_IdDystrybutora2 = value; }
        }
        public string Pr_EAN
        {
            get { return pr_EAN; }
            set { pr_EAN = value; }
        }
        public int Pr_dystrybutor
        {
            get { return pr_dystrybutor; }
            set { pr_dystrybutor = value; }
        }
        /// <summary>
        /// Sklep only reaches the SQL through UpdateIdDystrybutora2, where it goes in unquoted.
        /// </summary>
        public int Sklep { get; set; }
        private string nazwa1 = string.Empty;
        private string nazwa2 = string.Empty;

        public string Nazwa1
        {
            get { return nazwa1; }
            set { nazwa1 = value; }
        }
        public string Nazwa2
        {
            get { return nazwa2; }
            set { nazwa2 = value; }
        }
        private decimal pr_cena = 0;
        public decimal Pr_Cena
        {
            get { return pr_cena; }
            set { pr_cena = value; }
        }
        /// <summary>
        /// Photo file name. Make4Zdjecie uses it both as a quoted argument and as part of the
        /// hashed key.
        /// </summary>
        private string zdjeciePlik;
        public string ZdjeciePlik { get { return zdjeciePlik; } set { zdjeciePlik = value; } }

        private static string Escape(string value)
        { return (value ?? string.Empty).Replace("'", "''"); }

        /// <summary>
        /// Numbers are written with a dot whatever the culture, so 12,5 becomes '12.5'. Dates are
        /// written as yyyy-MM-ddTHH:mm:ss, which the server parses the same way whatever the
        /// culture.
        /// </summary>
        public void Make()
        { queries = string.Format("exec proc_dodaj_produkt_rozmiary2 @IdProdukt, '{0}', '{1}', '{2}', '{3}', '{4}', {5};{6}",pr_kolor.Replace("'","''"),pr_rozmiar.Replace("'","''"),pr_ilosc.ToString().Replace(",","."), pr_dodanie.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture), pr_modyfikacja.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture), pr_dystrybutor, Environment.NewLine); }
        /// <summary>
        /// Returns the line instead of storing it in Queries, so the caller must append it to the
        /// batch itself.
        /// </summary>
        public string Delete()
        { return string.Format("exec proc_usun_produkt_rozmiary @IdProdukt;{0}", Environment.NewLine); }
        /// <summary>
        /// Adds the two names and pr_cena to Make's arguments. pr_kolor, pr_rozmiar, nazwa1 and
        /// nazwa2 are escaped by calling Replace directly, so they must not be null. Fields passed
        /// through Escape may be null.
        /// </summary>
        public void Make2()
        { queries = string.Format("exec proc_dodaj_produkt_rozmiary3 @IdProdukt, '{0}', '{1}', '{2}', '{3}', '{4}', {5}, '{6}', '{7}', '{8}'; {9}"
            , pr_kolor.Replace("'", "''"), pr_rozmiar.Replace("'", "''"), pr_ilosc.ToString().Replace(",", "."), pr_dodanie.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture), pr_modyfikacja.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture), pr_dystrybutor, nazwa1.Replace("'", "''"), nazwa2.Replace("'", "''"), pr_cena.ToString().Replace(",", "."), Environment.NewLine); }

        public void Make3()
        {
            // Format index {9} is the newline and stays at the end of the statement, so the added
            // distributor id uses index {10}. When editing, keep the placeholders in the text and
            // the argument list mapped to each other.
            queries = string.Format("exec proc_dodaj_produkt_rozmiary4 @IdProdukt, '{0}', '{1}', '{2}', '{3}', '{4}', {5}, '{6}', '{7}', '{8}', '{10}'; {9}"
            , pr_kolor.Replace("'", "''"), pr_rozmiar.Replace("'", "''"), pr_ilosc.ToString().Replace(",", "."), pr_dodanie.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture), pr_modyfikacja.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture), pr_dystrybutor, nazwa1.Replace("'", "''"), nazwa2.Replace("'", "''"), pr_cena.ToString().Replace(",", "."), Environment.NewLine, Escape(pr_IdDystrybutora));
        }

        public void Make4()
        {
            // Indexes {10}, {11} and {12} are pr_IdDystrybutora, pr_IdDystrybutora2 and pr_EAN, in
            // that order, after the newline argument.
            queries = string.Format("exec proc_dodaj_produkt_rozmiary5 @IdProdukt, '{0}', '{1}', '{2}', '{3}', '{4}', {5}, '{6}', '{7}', '{8}', '{10}', '{11}', '{12}'; {9}"
            , pr_kolor.Replace("'", "''"), pr_rozmiar.Replace("'", "''"), pr_ilosc.ToString().Replace(",", "."), pr_dodanie.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture)
            , pr_modyfikacja.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture), pr_dystrybutor, nazwa1.Replace("'", "''"), nazwa2.Replace("'", "''")
            , pr_cena.ToString().Replace(",", "."), Environment.NewLine, Escape(pr_IdDystrybutora), Escape(pr_IdDystrybutora2), Escape(pr_EAN));
        }

        public void Make4Zdjecie()
        {
            // {13} is the escaped photo file name. {14} is objekty.AB.plik.HashString applied to
            // pr_IdDystrybutora, an underscore and the raw file name; for example, id X1 and file
            // a.jpg give the input X1_a.jpg. That result is not escaped.
            queries = string.Format("exec proc_dodaj_produkt_rozmiary5_zdjecie @IdProdukt, '{0}', '{1}', '{2}', '{3}', '{4}', {5}, '{6}', '{7}', '{8}', '{10}', '{11}', '{12}', '{13}', '{14}'; {9}"
            , pr_kolor.Replace("'", "''"), pr_rozmiar.Replace("'", "''"), pr_ilosc.ToString().Replace(",", "."), pr_dodanie.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture)
            , pr_modyfikacja.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture), pr_dystrybutor, nazwa1.Replace("'", "''"), nazwa2.Replace("'", "''")
            , pr_cena.ToString().Replace(",", "."), Environment.NewLine, Escape(pr_IdDystrybutora), Escape(pr_IdDystrybutora2), Escape(pr_EAN), Escape(zdjeciePlik), objekty.AB.plik.HashString(pr_IdDystrybutora+"_"+zdjeciePlik));
        }

        public void UpdateIdDystrybutora()
        {
            // Arguments by index: {0} quantity, {1} modification date, {2} distributor, {3}
            // newline, {4} distributor id. The procedure therefore receives @IdProdukt,
            // distributor, id, date and quantity, in that order.
            queries = string.Format("exec proc_RozmiaryUpdateIdDystrybutora  @IdProdukt, {2}, '{4}', '{1}', '{0}' ; {3}"
            , pr_ilosc.ToString().Replace(",", "."), pr_modyfikacja.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture)
            , pr_dystrybutor, Environment.NewLine, Escape(pr_IdDystrybutora));
        }
        public void UpdateIdDystrybutora2()
        {
            // Same layout as UpdateIdDystrybutora but without @IdProdukt, and with Sklep appended
            // unquoted as {5}.
            queries = string.Format("exec proc_RozmiaryUpdateIdDystrybutora2 {2}, '{4}', '{1}', '{0}', {5} ; {3}"
            , pr_ilosc.ToString().Replace(",", "."), pr_modyfikacja.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture)
            , pr_dystrybutor, Environment.NewLine, Escape(pr_IdDystrybutora), Sklep);
        }

        public void UpdateId_IAI()
        {
            // Passes no product or shop. The procedure gets distributor, id, date, quantity and,
            // as {5}, the price as a quoted dot-decimal string.
            queries = string.Format("exec proc_RozmiaryUpdateId_IAI  {2}, '{4}', '{1}', '{0}', '{5}' ; {3}"
            , pr_ilosc.ToString().Replace(",", "."), pr_modyfikacja.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture)
            , pr_dystrybutor, Environment.NewLine, Escape(pr_IdDystrybutora), pr_cena.ToString().Replace(",", "."));
        }

        public void UpdateCenaStanBySymbolAndProdukt()
        {
            // Unlike the other methods, the quantity and price go in unquoted here. {0} is the
            // newline, placed at the end.
            queries = string.Format("exec proc_RozmiaryUpdateCenaStan  @IdProdukt, {1}, '{2}', '{3}', {4}, {5};{0}"
            , Environment.NewLine, pr_dystrybutor, Escape(pr_IdDystrybutora), pr_modyfikacja.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture), pr_ilosc.ToString().Replace(",", "."), pr_cena.ToString().Replace(",", "."));
        }

        /// <summary>
        /// Runs proc_UsunRozmiary2 for one shop and distributor inside the caller's transaction.
        /// Any exception, including one from a closed connection, yields false, and its message is
        /// discarded.
        /// </summary>
        public static bool Usun(int _sklep, SqlConnection _conn, SqlTransaction _trans, int _dystrybutor)
        {
            bool _wynik = true;
            string _sql = "proc_UsunRozmiary2";
            SqlCommand _cmd;
            try
            {
                // The using block disposes the command when it ends; the finally block only clears
                // the local variable.
                using (_cmd = new SqlCommand(_sql, _conn, _trans))
                {
                    _cmd.CommandType = System.Data.CommandType.StoredProcedure;


                    _cmd.Parameters.Add("@sklep", System.Data.SqlDbType.Int).Value = _sklep;
                    _cmd.Parameters["@sklep"].Direction = System.Data.ParameterDirection.Input;
                    _cmd.Parameters.Add("@dystrybutor", System.Data.SqlDbType.Int).Value = _dystrybutor;
                    _cmd.Parameters["@dystrybutor"].Direction = System.Data.ParameterDirection.Input;

                    _cmd.ExecuteNonQuery();

                    _wynik = true;
                }
            }
            catch (Exception)
            {
                _wynik = false;
            }
            finally
            { _cmd = null; }

            return _wynik;
        }


        /// <summary>
        /// Follows the same pattern as Usun, but with proc_ZerujRozmiary2. It returns false on any
        /// exception.
        /// </summary>
        public static bool Zeruj(int _sklep, SqlConnection _conn, SqlTransaction _trans, int _dystrybutor)
        {
            bool _wynik = true;

            try
            {
                using (SqlCommand _cmd = new SqlCommand("proc_ZerujRozmiary2", _conn, _trans))
                {
                    _cmd.CommandType = System.Data.CommandType.StoredProcedure;


                    _cmd.Parameters.Add("@sklep", System.Data.SqlDbType.Int).Value = _sklep;
                    _cmd.Parameters["@sklep"].Direction = System.Data.ParameterDirection.Input;
                    _cmd.Parameters.Add("@dystrybutor", System.Data.SqlDbType.Int).Value = _dystrybutor;
                    _cmd.Parameters["@dystrybutor"].Direction = System.Data.ParameterDirection.Input;
                    _cmd.ExecuteNonQuery();

                }
            }
            catch (Exception)
            {
                _wynik = false;
            }

            return _wynik;
        }

        /// <summary>
        /// Sets the price on every row whose pr_IdDystrybutora equals the given id, whatever its
        /// product, distributor or shop. If no rows match, it still returns true.
        /// </summary>
        public static bool UpdateCena(string idDystrybutora, decimal cena, SqlConnection _conn, SqlTransaction _trans)
        {
            bool _wynik = true;
            string _sql = "UPDATE produkty_Rozmiary SET pr_Cena=@cena WHERE pr_IdDystrybutora=@idDystrybutora;";
            SqlCommand _cmd;
            try
            {
                using (_cmd = new SqlCommand(_sql, _conn, _trans))
                {

                    _cmd.Parameters.Add("@cena", System.Data.SqlDbType.Decimal).Value = cena;
                    // No size is given, so SqlClient takes it from the string value. The decimal
                    // parameter likewise takes its precision and scale from cena.
                    _cmd.Parameters.Add("@idDystrybutora", System.Data.SqlDbType.NVarChar).Value = idDystrybutora;

                    _cmd.ExecuteNonQuery();

                    _wynik = true;
                }
            }
            catch (Exception)
            {
                _wynik = false;
            }
            finally
            { _cmd = null; }

            return _wynik;
        }
        #endregion
    }
}
