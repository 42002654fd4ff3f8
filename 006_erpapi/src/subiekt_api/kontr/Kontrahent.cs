/*
 * Reads and writes one Subiekt GT customer row over ADO.NET. The caller assigns Conn and Trans,
 * fills the properties (Przypisz can load them from a stored row first), then calls Dodaj or
 * Zmien. Both of those go through Wykonaj, which binds every property to a named parameter, so the
 * INSERT and the UPDATE write the same nineteen columns keyed by kh_Id. GetMail and GetIdGrupy are
 * single-value lookups through sys.Wartosc on the connection and transaction they are given.
 */
using System;
using System.Data.SqlClient;

namespace subiekt_api.kontr
{
    /// <summary>
    /// A customer of Subiekt GT (kh__Kontrahent, Kh_Id) as the customer side of the orders import
    /// (lormeVan.Set.Kontrahent.SubiektGT) writes it: symbol, kind, e-mail, PESEL, REGON, retail,
    /// one-off and person flags, names, contact, EU VAT registration, price list, payment form,
    /// group, discount, default sales documenting form (KSeF), delivery address flag and
    /// recipient. Dodaj inserts it and Zmien updates it through Conn and Trans; on failure they
    /// return false with the reason in ErrMsg. Przypisz reads a stored customer into one.
    /// </summary>
    public class Kontrahent
    {
        /// <summary>
        /// Every command is built on Conn with Trans. SqlCommand requires the connection's open
        /// transaction to be set on the command, so both properties must be assigned before Dodaj
        /// or Zmien.
        /// </summary>
        public SqlConnection Conn { get; set; }
        public SqlTransaction Trans { get; set; }
        /// <summary>
        /// Dodaj writes this id as given, and nothing here generates one. An id that is already
        /// taken makes the insert fail and return false.
        /// </summary>
        public int Kh_Id { get; set; }
        public string Kh_Symbol { get; set; } = string.Empty;
        public int Kh_Rodzaj { get; set; }
        public string Kh_EMail { get; set; } = string.Empty;
        public string Kh_PESEL { get; set; } = string.Empty;
        public string Kh_REGON { get; set; } = string.Empty;
        public bool Kh_OdbDet { get; set; }
        public bool Kh_Jednorazowy { get; set; }
        public bool Kh_Osoba { get; set; }
        public string Kh_Imie { get; set; } = string.Empty;
        public string Kh_Nazwisko { get; set; } = string.Empty;
        public string Kh_Kontakt { get; set; } = string.Empty;
        public bool Kh_PodVATZarejestrowanyWUE { get; set; }
        public int Kh_Cena { get; set; }
        public int Kh_IdFormaP { get; set; }
        public int Kh_IdGrupa { get; set; }
        public int Kh_IdRabat { get; set; }
        public int Kh_DomyslnaFormaDokumentowaniaSprzedaz { get; set; }
        public bool Kh_AdresDostawy { get; set; }
        /// <summary>
        /// Zero or a negative value means no recipient: Wykonaj sends NULL for it, as it does for
        /// the payment form, group and discount ids.
        /// </summary>
        public int Kh_IdOdbiorca { get; set; }
        public string ErrMsg { get; set; } = string.Empty;

        public bool Dodaj()
        {
            return Wykonaj("INSERT INTO kh__Kontrahent (kh_Id, kh_Symbol, kh_Rodzaj, kh_EMail, kh_PESEL, kh_REGON, kh_OdbDet, kh_Jednorazowy, kh_Osoba, kh_Imie, kh_Nazwisko, kh_Kontakt, kh_PodVATZarejestrowanyWUE, kh_Cena, kh_IdFormaP, kh_IdGrupa, kh_IdRabat, kh_DomyslnaFormaDokumentowaniaSprzedaz, kh_AdresDostawy, kh_IdOdbiorca) VALUES (@id, @symbol, @rodzaj, @email, @pesel, @regon, @odbdet, @jednorazowy, @osoba, @imie, @nazwisko, @kontakt, @ue, @cena, @formap, @grupa, @rabat, @ksef, @dostawy, @odbiorca)");
        }

        /// <summary>
        /// Zmien overwrites all nineteen columns, so a property left at its default replaces the
        /// stored value. An id that matches no row updates nothing and still returns true, because
        /// ExecuteNonQuery raises no error for zero rows.
        /// </summary>
        public bool Zmien()
        {
            return Wykonaj("UPDATE kh__Kontrahent SET kh_Symbol = @symbol, kh_Rodzaj = @rodzaj, kh_EMail = @email, kh_PESEL = @pesel, kh_REGON = @regon, kh_OdbDet = @odbdet, kh_Jednorazowy = @jednorazowy, kh_Osoba = @osoba, kh_Imie = @imie, kh_Nazwisko = @nazwisko, kh_Kontakt = @kontakt, kh_PodVATZarejestrowanyWUE = @ue, kh_Cena = @cena, kh_IdFormaP = @formap, kh_IdGrupa = @grupa, kh_IdRabat = @rabat, kh_DomyslnaFormaDokumentowaniaSprzedaz = @ksef, kh_AdresDostawy = @dostawy, kh_IdOdbiorca = @odbiorca WHERE kh_Id = @id");
        }

        /// <summary>
        /// Wykonaj runs the statement in Trans. On failure it sets ErrMsg and returns false but
        /// leaves the transaction alone, so committing or rolling back is up to the caller.
        /// </summary>
        private bool Wykonaj(string sql)
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand(sql, Conn, Trans))
                {
                    cmd.Parameters.AddWithValue("@id", Kh_Id);
                    // AddWithValue with a null value leaves the parameter unsupplied and the
                    // command fails, so a null text property is bound as '' instead.
                    cmd.Parameters.AddWithValue("@symbol", (object)Kh_Symbol ?? string.Empty);
                    cmd.Parameters.AddWithValue("@rodzaj", Kh_Rodzaj);
                    cmd.Parameters.AddWithValue("@email", (object)Kh_EMail ?? string.Empty);
                    cmd.Parameters.AddWithValue("@pesel", (object)Kh_PESEL ?? string.Empty);
                    cmd.Parameters.AddWithValue("@regon", (object)Kh_REGON ?? string.Empty);
                    cmd.Parameters.AddWithValue("@odbdet", Kh_OdbDet);
                    cmd.Parameters.AddWithValue("@jednorazowy", Kh_Jednorazowy);
                    cmd.Parameters.AddWithValue("@osoba", Kh_Osoba);
                    cmd.Parameters.AddWithValue("@imie", (object)Kh_Imie ?? string.Empty);
                    cmd.Parameters.AddWithValue("@nazwisko", (object)Kh_Nazwisko ?? string.Empty);
                    cmd.Parameters.AddWithValue("@kontakt", (object)Kh_Kontakt ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ue", Kh_PodVATZarejestrowanyWUE);
                    cmd.Parameters.AddWithValue("@cena", Kh_Cena);
                    // Example: Kh_IdFormaP = 0 binds DBNull.Value and stores NULL, while
                    // Kh_IdFormaP = 7 binds 7. Kh_Rodzaj, Kh_Cena and the documenting form skip
                    // this check, so 0 is stored as 0.
                    cmd.Parameters.AddWithValue("@formap", Kh_IdFormaP > 0 ? (object)Kh_IdFormaP : DBNull.Value);
                    cmd.Parameters.AddWithValue("@grupa", Kh_IdGrupa > 0 ? (object)Kh_IdGrupa : DBNull.Value);
                    cmd.Parameters.AddWithValue("@rabat", Kh_IdRabat > 0 ? (object)Kh_IdRabat : DBNull.Value);
                    cmd.Parameters.AddWithValue("@ksef", Kh_DomyslnaFormaDokumentowaniaSprzedaz);
                    cmd.Parameters.AddWithValue("@dostawy", Kh_AdresDostawy);
                    cmd.Parameters.AddWithValue("@odbiorca", Kh_IdOdbiorca > 0 ? (object)Kh_IdOdbiorca : DBNull.Value);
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
        /// Reads the stored customer kh into k, so that a later Zmien writes back what the caller
        /// did not change. A failure is logged into the ErrMsg of k.
        /// </summary>
        public static void Przypisz(int kh, Kontrahent k, SqlConnection conn, SqlTransaction trans, string errMsg)
        {
            // When no row has the id, k keeps all its previous values, Kh_Id included, and no
            // error is reported. Only an exception fills ErrMsg.
            try
            {
                using (SqlCommand cmd = new SqlCommand("SELECT kh_Symbol, kh_Rodzaj, kh_EMail, kh_PESEL, kh_REGON, kh_OdbDet, kh_Jednorazowy, kh_Osoba, kh_Imie, kh_Nazwisko, kh_Kontakt, kh_PodVATZarejestrowanyWUE, kh_Cena, kh_IdFormaP, kh_IdGrupa, kh_IdRabat, kh_DomyslnaFormaDokumentowaniaSprzedaz, kh_AdresDostawy, kh_IdOdbiorca FROM kh__Kontrahent WHERE kh_Id = @id", conn, trans))
                {
                    cmd.Parameters.AddWithValue("@id", kh);
                    using (SqlDataReader r = cmd.ExecuteReader())
                    {
                        if (r.Read())
                        {
                            k.Kh_Id = kh;
                            k.Kh_Symbol = Tekst(r, 0);
                            // The reader indexes follow the order of the SELECT list, so adding or
                            // reordering a column there means shifting every index below.
                            k.Kh_Rodzaj = Liczba(r, 1);
                            k.Kh_EMail = Tekst(r, 2);
                            k.Kh_PESEL = Tekst(r, 3);
                            k.Kh_REGON = Tekst(r, 4);
                            k.Kh_OdbDet = Flaga(r, 5);
                            k.Kh_Jednorazowy = Flaga(r, 6);
                            k.Kh_Osoba = Flaga(r, 7);
                            k.Kh_Imie = Tekst(r, 8);
                            k.Kh_Nazwisko = Tekst(r, 9);
                            k.Kh_Kontakt = Tekst(r, 10);
                            k.Kh_PodVATZarejestrowanyWUE = Flaga(r, 11);
                            k.Kh_Cena = Liczba(r, 12);
                            k.Kh_IdFormaP = Liczba(r, 13);
                            k.Kh_IdGrupa = Liczba(r, 14);
                            k.Kh_IdRabat = Liczba(r, 15);
                            k.Kh_DomyslnaFormaDokumentowaniaSprzedaz = Liczba(r, 16);
                            k.Kh_AdresDostawy = Flaga(r, 17);
                            k.Kh_IdOdbiorca = Liczba(r, 18);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // errMsg is a prefix supplied by the caller. The combined text replaces whatever
                // k.ErrMsg held before.
                k.ErrMsg = errMsg + ex.Message;
            }
        }

        public static string GetMail(int kh, SqlConnection conn, SqlTransaction trans)
        {
            // ISNULL turns a NULL e-mail into '', and ?? turns a null result from sys.Wartosc into
            // '' as well.
            return sys.Wartosc<string>("SELECT ISNULL(kh_EMail, '') FROM kh__Kontrahent WHERE kh_Id = @id", conn, trans, new SqlParameter("@id", kh)) ?? string.Empty;
        }

        /// <summary>
        /// The id of the customer group named nazwa; 0 when there is none.
        /// </summary>
        public static int GetIdGrupy(string nazwa, SqlConnection conn, SqlTransaction trans)
        {
            // TOP 1 without ORDER BY picks an arbitrary one of several groups that share the name.
            // A null name searches for ''.
            return sys.Wartosc<int>("SELECT TOP 1 grk_Id FROM sl_GrupaKh WHERE grk_Nazwa = @nazwa", conn, trans, new SqlParameter("@nazwa", (object)nazwa ?? string.Empty));
        }

        private static string Tekst(SqlDataReader r, int i) => r.IsDBNull(i) ? string.Empty : Convert.ToString(r.GetValue(i));

        /// <summary>
        /// Convert.ToInt32 rounds a fractional value to the nearest even integer (2.5 gives 2) and
        /// throws for a value beyond int range; Przypisz's catch turns that into ErrMsg.
        /// </summary>
        private static int Liczba(SqlDataReader r, int i) => r.IsDBNull(i) ? 0 : Convert.ToInt32(r.GetValue(i));

        /// <summary>
        /// NULL reads as false. Otherwise Convert.ToBoolean turns a bit into its bool and any
        /// nonzero number into true.
        /// </summary>
        private static bool Flaga(SqlDataReader r, int i) => !r.IsDBNull(i) && Convert.ToBoolean(r.GetValue(i));
    }
}
