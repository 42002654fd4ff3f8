using System;
using System.Data.SqlClient;

namespace subiekt_api.kontr
{
    /// <summary>
    /// An address of a customer (Adr_Id) in Subiekt GT's adr__Ewid, owned by the customer
    /// Adr_IdObiektu: its kind (Adr_TypAdresu: 1 main, 2 correspondence, 11 delivery), name,
    /// street, house and flat, post code, town, country and region ids, NIP, telephone, symbol.
    /// Dodaj inserts it and Zmien updates it through Conn and Trans; on failure they return false
    /// with the reason in ErrMsg. The WAPRO writer (erp_api.wapro.kontrahenci.adres) stores the
    /// same address in its own tables.
    /// </summary>
    public partial class Adres
    {
        public SqlConnection Conn { get; set; }
        public SqlTransaction Trans { get; set; }
        public int Adr_Id { get; set; }
        public int Adr_IdObiektu { get; set; }
        public int Adr_TypAdresu { get; set; }
        public string Adr_Symbol { get; set; }
        public string Adr_Nazwa { get; set; }
        public string Adr_NazwaPelna { get; set; }
        public string Adr_adres { get; set; }
        public string Adr_Ulica { get; set; }
        public string Adr_NrDomu { get; set; }
        public string Adr_NrLokalu { get; set; }
        public string Adr_Kod { get; set; }
        public string Adr_Miejscowosc { get; set; }
        public int Adr_IdPanstwo { get; set; }
        public int Adr_IdWojewodztwo { get; set; }
        public string Adr_NIP { get; set; }
        public string Adr_Telefon { get; set; }
        public string Adr_Osoba { get; set; }
        /// <summary>
        /// When set, Zmien of a delivery address leaves the stored one as it is and adds the
        /// given address as a new delivery address.
        /// </summary>
        public bool Adres2NoChangeAddNewDelivery { get; set; }
        public string ErrMsg { get; set; }

        private const string Kolumny = "adr_IdObiektu = @obiekt, adr_TypAdresu = @typ, adr_Symbol = @symbol, adr_Nazwa = @nazwa, adr_NazwaPelna = @pelna, adr_Adres = @adres, adr_Ulica = @ulica, adr_NrDomu = @dom, adr_NrLokalu = @lokal, adr_Kod = @kod, adr_Miejscowosc = @miasto, adr_IdPanstwo = @panstwo, adr_IdWojewodztwo = @woj, adr_NIP = @nip, adr_Telefon = @telefon";

        public virtual bool Dodaj()
        {
            return Wykonaj("INSERT INTO adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Symbol, adr_Nazwa, adr_NazwaPelna, adr_Adres, adr_Ulica, adr_NrDomu, adr_NrLokalu, adr_Kod, adr_Miejscowosc, adr_IdPanstwo, adr_IdWojewodztwo, adr_NIP, adr_Telefon) VALUES (@id, @obiekt, @typ, @symbol, @nazwa, @pelna, @adres, @ulica, @dom, @lokal, @kod, @miasto, @panstwo, @woj, @nip, @telefon)");
        }

        public virtual bool Zmien()
        {
            if (Adres2NoChangeAddNewDelivery && Adr_TypAdresu == 11 && sys.znajdzAdres(Adr_IdObiektu, 11, Conn, Trans) == Adr_Id)
            {
                Adr_Id = sys.Identity("adr__Ewid", Conn, Trans);
                return Dodaj();
            }
            if (sys.Wartosc<int>("SELECT COUNT(*) FROM adr__Ewid WHERE adr_Id = @id", Conn, Trans, new SqlParameter("@id", Adr_Id)) == 0)
            {
                return Dodaj();
            }
            return Wykonaj("UPDATE adr__Ewid SET " + Kolumny + " WHERE adr_Id = @id");
        }

        private bool Wykonaj(string sql)
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand(sql, Conn, Trans))
                {
                    cmd.Parameters.AddWithValue("@id", Adr_Id);
                    cmd.Parameters.AddWithValue("@obiekt", Adr_IdObiektu);
                    cmd.Parameters.AddWithValue("@typ", Adr_TypAdresu);
                    cmd.Parameters.AddWithValue("@symbol", (object)Adr_Symbol ?? string.Empty);
                    cmd.Parameters.AddWithValue("@nazwa", (object)Adr_Nazwa ?? string.Empty);
                    cmd.Parameters.AddWithValue("@pelna", (object)Adr_NazwaPelna ?? string.Empty);
                    cmd.Parameters.AddWithValue("@adres", (object)Adr_adres ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ulica", (object)Adr_Ulica ?? string.Empty);
                    cmd.Parameters.AddWithValue("@dom", (object)Adr_NrDomu ?? string.Empty);
                    cmd.Parameters.AddWithValue("@lokal", (object)Adr_NrLokalu ?? string.Empty);
                    cmd.Parameters.AddWithValue("@kod", (object)Adr_Kod ?? string.Empty);
                    cmd.Parameters.AddWithValue("@miasto", (object)Adr_Miejscowosc ?? string.Empty);
                    cmd.Parameters.AddWithValue("@panstwo", Adr_IdPanstwo > 0 ? (object)Adr_IdPanstwo : DBNull.Value);
                    cmd.Parameters.AddWithValue("@woj", Adr_IdWojewodztwo > 0 ? (object)Adr_IdWojewodztwo : DBNull.Value);
                    cmd.Parameters.AddWithValue("@nip", (object)Adr_NIP ?? string.Empty);
                    cmd.Parameters.AddWithValue("@telefon", (object)Adr_Telefon ?? string.Empty);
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
