using System;
using System.Data.SqlClient;

namespace subiekt_api.kontr
{
    /// <summary>
    /// A telephone of an address in Subiekt GT (tel__Ewid, Tel_id, on the address
    /// Tel_idadresu): name, number, main flag, kind, fax flag. Dodaj inserts it, Zmien updates
    /// it, Szukaj finds a number on an address, WyczyscPodstawowy clears the main flag of an
    /// address's numbers; all through Conn and Transaction, with failures in ErrMsg.
    /// </summary>
    public class Telefon
    {
        public SqlConnection Conn { get; set; }
        public SqlTransaction Transaction { get; set; }
        public int Tel_id { get; set; }
        public int Tel_idadresu { get; set; }
        public string Tel_nazwa { get; set; } = string.Empty;
        public string Tel_numer { get; set; } = string.Empty;
        public bool Tel_podstawowy { get; set; }
        public int Tel_rodzaj { get; set; }
        public bool Tel_faks { get; set; }
        public string ErrMsg { get; set; } = string.Empty;

        public bool Dodaj()
        {
            return Wykonaj("INSERT INTO tel__Ewid (tel_Id, tel_IdAdresu, tel_Nazwa, tel_Numer, tel_Podstawowy, tel_Rodzaj, tel_Faks) VALUES (@id, @adres, @nazwa, @numer, @podstawowy, @rodzaj, @faks)");
        }

        public bool Zmien()
        {
            return Wykonaj("UPDATE tel__Ewid SET tel_IdAdresu = @adres, tel_Nazwa = @nazwa, tel_Numer = @numer, tel_Podstawowy = @podstawowy, tel_Rodzaj = @rodzaj, tel_Faks = @faks WHERE tel_Id = @id");
        }

        /// <summary>
        /// The id of the number on the address, 0 when the address has no such number.
        /// </summary>
        public int Szukaj(string numer, int idAdresu)
        {
            return sys.Wartosc<int>("SELECT TOP 1 tel_Id FROM tel__Ewid WHERE tel_IdAdresu = @adres AND tel_Numer = @numer", Conn, Transaction,
                new SqlParameter("@adres", idAdresu), new SqlParameter("@numer", (object)numer ?? string.Empty));
        }

        public bool WyczyscPodstawowy(int idAdresu)
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand("UPDATE tel__Ewid SET tel_Podstawowy = 0 WHERE tel_IdAdresu = @adres", Conn, Transaction))
                {
                    cmd.Parameters.AddWithValue("@adres", idAdresu);
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The address's main number that is not a fax (else any of its numbers); empty when it
        /// has none.
        /// </summary>
        public static string GetNumer(int idAdresu, SqlConnection conn, SqlTransaction trans)
        {
            return sys.Wartosc<string>("SELECT TOP 1 tel_Numer FROM tel__Ewid WHERE tel_IdAdresu = @adres AND tel_Faks = 0 ORDER BY tel_Podstawowy DESC, tel_Id", conn, trans,
                new SqlParameter("@adres", idAdresu)) ?? string.Empty;
        }

        private bool Wykonaj(string sql)
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand(sql, Conn, Transaction))
                {
                    cmd.Parameters.AddWithValue("@id", Tel_id);
                    cmd.Parameters.AddWithValue("@adres", Tel_idadresu);
                    cmd.Parameters.AddWithValue("@nazwa", (object)Tel_nazwa ?? string.Empty);
                    cmd.Parameters.AddWithValue("@numer", (object)Tel_numer ?? string.Empty);
                    cmd.Parameters.AddWithValue("@podstawowy", Tel_podstawowy);
                    cmd.Parameters.AddWithValue("@rodzaj", Tel_rodzaj);
                    cmd.Parameters.AddWithValue("@faks", Tel_faks);
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }
    }
}
