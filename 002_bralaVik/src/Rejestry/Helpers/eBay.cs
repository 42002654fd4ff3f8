/*
 * Reads and writes the eBay settings stored for one settings id, through a single SQL connection
 * that is opened and switched to the given database in the constructor and stays open until Close.
 * Each property getter or setter calls HelpersRejestry.Get or Set directly, passing the
 * connection, database, settings id, registry name and an eRejestry key. This class caches
 * nothing, so every read queries again and every write goes out at once. Bool and int properties
 * convert to and from the stored text.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;

namespace bralaVik.Rejestry.Helpers
{
    public class eBay
    {
        private SqlConnection Conn;
        private readonly string Rejestry;
        private readonly string Baza;
        private int idUstawienia;

        public int IdUstawienia
        {
            get { return idUstawienia; }
            private set { idUstawienia = value; }
        }

        [SuppressMessage("Style", "IDE0090:Użyj „new(...)”")]
        public eBay(string connStr, string rejestry, string baza, int idUstawienia)
        {
            // Opening and switching the database here means connection errors surface at
            // construction, and every later property call uses this same open connection.
            Conn = new SqlConnection(connStr);
            Conn.Open();
            Conn.ChangeDatabase(baza);
            Rejestry = rejestry;
            Baza = baza;
            IdUstawienia = idUstawienia;
        }

        public void Close()
        {
            if (Conn != null) Conn.Close();
            GC.SuppressFinalize(this);
        }

        public bool DaneSandBox
        {
            // The Dane keys pass true as the sixth argument and the Zamowienia keys pass false;
            // what that flag means is decided in HelpersRejestry. Bools are stored as "1" or "0",
            // and any other stored text, empty included, reads as false.
            get => HelpersRejestry.Get(Conn, Baza, IdUstawienia, Rejestry, eRejestry.DaneSandBox, true, false) == "1";
            set => HelpersRejestry.Set(Conn, Baza, IdUstawienia, Rejestry, eRejestry.DaneSandBox, true, value ? "1" : "0");
        }

        public string DaneToken
        {
            get => HelpersRejestry.Get(Conn, Baza, IdUstawienia, Rejestry, eRejestry.DaneToken, true, false);
            set => HelpersRejestry.Set(Conn, Baza, IdUstawienia, Rejestry, eRejestry.DaneToken, true, value);
        }

        public string DaneSiteCode
        {
            get => HelpersRejestry.Get(Conn, Baza, IdUstawienia, Rejestry, eRejestry.DaneSiteCode, true, false);
            set => HelpersRejestry.Set(Conn, Baza, IdUstawienia, Rejestry, eRejestry.DaneSiteCode, true, value);
        }

        public string ZamowieniaDataOd
        {
            // The date range is stored and returned as plain text; no date format is checked or
            // parsed in this class.
            get => HelpersRejestry.Get(Conn, Baza, IdUstawienia, Rejestry, eRejestry.ZamowieniaDataOd, false, false);
            set => HelpersRejestry.Set(Conn, Baza, IdUstawienia, Rejestry, eRejestry.ZamowieniaDataOd, false, value);
        }

        public string ZamowieniaDataDo
        {
            get => HelpersRejestry.Get(Conn, Baza, IdUstawienia, Rejestry, eRejestry.ZamowieniaDataDo, false, false);
            set => HelpersRejestry.Set(Conn, Baza, IdUstawienia, Rejestry, eRejestry.ZamowieniaDataDo, false, value);
        }

        public bool ZamowieniaAktualnaData
        {
            get => HelpersRejestry.Get(Conn, Baza, IdUstawienia, Rejestry, eRejestry.ZamowieniaAktualnaData, false, false) == "1";
            set => HelpersRejestry.Set(Conn, Baza, IdUstawienia, Rejestry, eRejestry.ZamowieniaAktualnaData, false, value ? "1" : "0");
        }

        public int ZamowieniaTyp
        {
            get
            {
                int ret = 0;
                // A missing or non-numeric value makes TryParse fail and leaves ret at 0, so a
                // stored "abc" reads as 0.
                int.TryParse(HelpersRejestry.Get(Conn, Baza, IdUstawienia, Rejestry, eRejestry.ZamowieniaTyp, false, false), out ret);
                return ret;
            }
            set => HelpersRejestry.Set(Conn, Baza, IdUstawienia, Rejestry, eRejestry.ZamowieniaTyp, false, value.ToString());
        }

        public int ZamowieniaStatus
        {
            get
            {
                int ret = 0;
                // Like ZamowieniaTyp, an unparsable stored status reads back as 0.
                int.TryParse(HelpersRejestry.Get(Conn, Baza, IdUstawienia, Rejestry, eRejestry.ZamowieniaStatus, false, false), out ret);
                return ret;
            }
            set => HelpersRejestry.Set(Conn, Baza, IdUstawienia, Rejestry, eRejestry.ZamowieniaStatus, false, value.ToString());
        }
    }
}
