using System;
using System.Data.SqlClient;

namespace subiekt_api.kontr
{
    /// <summary>
    /// A contact person of a customer in Subiekt GT (kh_Pracownik, Pk_Id, of the customer
    /// Pk_khId): first and last name, telephone, mobile, e-mail. Dodaj inserts it through Conn and
    /// Trans; on failure it returns false with the reason in ErrMsg.
    /// </summary>
    public class Pracownik
    {
        public SqlConnection Conn { get; set; }
        public SqlTransaction Trans { get; set; }
        public int Pk_Id { get; set; }
        public int Pk_khId { get; set; }
        public string Pk_Imie { get; set; } = string.Empty;
        public string Pk_Nazwisko { get; set; } = string.Empty;
        public string Pk_Telefon { get; set; } = string.Empty;
        public string Pk_TelKomorka { get; set; } = string.Empty;
        public string Pk_EMail { get; set; } = string.Empty;
        public string ErrMsg { get; set; } = string.Empty;

        public bool Dodaj()
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand("INSERT INTO kh_Pracownik (pk_Id, pk_IdKh, pk_Imie, pk_Nazwisko, pk_Telefon, pk_TelKomorka, pk_EMail) VALUES (@id, @kh, @imie, @nazwisko, @telefon, @komorka, @email)", Conn, Trans))
                {
                    cmd.Parameters.AddWithValue("@id", Pk_Id);
                    cmd.Parameters.AddWithValue("@kh", Pk_khId);
                    cmd.Parameters.AddWithValue("@imie", (object)Pk_Imie ?? string.Empty);
                    cmd.Parameters.AddWithValue("@nazwisko", (object)Pk_Nazwisko ?? string.Empty);
                    cmd.Parameters.AddWithValue("@telefon", (object)Pk_Telefon ?? string.Empty);
                    cmd.Parameters.AddWithValue("@komorka", (object)Pk_TelKomorka ?? string.Empty);
                    cmd.Parameters.AddWithValue("@email", (object)Pk_EMail ?? string.Empty);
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
