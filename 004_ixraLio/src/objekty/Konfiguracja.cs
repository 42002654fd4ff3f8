/*
 * Keeps the database connection settings (server, schema, user, password, the UseNT flag and the
 * integer Obecny) in Settings.Default under fixed string keys. Zapisz writes one value per call
 * and saves right away, passing string values through rejestry.Koduj when asked to. Odczytaj reads
 * them back and passes User and Pwd through rejestry.Dekoduj. The XmlDocument is only created and
 * released. Settings are saved from Zapisz, not from Zamknij or the finalizer.
 */
namespace ixraLio.objekty
{
    using ixraLio.Properties;
    using System;
    using System.IO;
    using System.Xml;

    public class Konfiguracja
    {
        private const string _fileConfig = "Konfiguracja.xml";



        /// <summary>
        /// Ostatni komunikat błędu
        /// </summary>
        public string ErrMsg
        {
            // Starts empty, and none of the shown methods assign it, so callers get an empty
            // string.
            get { return this.errMsg; }
        }

        /// <summary>
        /// Typ dastępu do pliku
        /// </summary>        
        public FileAccess fAccess = FileAccess.ReadWrite;

        /// <summary>
        /// Typ udostępnienia pliku
        /// </summary>
        public FileShare fShare = FileShare.Read;


        /// <summary>
        /// Created with each instance and set to null by Zamknij. Nothing here creates it again.
        /// </summary>
        private XmlDocument xmlDoc = new XmlDocument();
        private string _path = string.Empty;
        private string errMsg = string.Empty;

        /// <summary>
        /// Konfiguracja - Konstruktor
        /// </summary>        
        public Konfiguracja()
        {

        }

        /// <summary>
        /// Konfiguracja - Destruktor
        /// </summary>
        ~Konfiguracja()
        {


        }


        /// <summary>
        /// Zwalnia dokument konfiguracji
        /// </summary>
        public void Zamknij()
        {
            // Only drops the reference. Settings written by Zapisz were already saved.
            xmlDoc = null;
        }


        /// <summary>
        /// Zapisuje wartość opcji o zadanym kluczu
        /// </summary>
        /// <param name="_klucz">Klucz pola</param>
        /// <param name="_wartosc">Wartosc pola</param>
        /// <param name="_koduj">Jeżeli true to koduje</param>
        public void Zapisz(string _klucz, string _wartosc, bool _koduj)
        {
            // _koduj changes only the four string keys. UseNT and Obecny are stored the same way
            // in both branches.
            if (_koduj == true)
            {
                // Keys are matched case-sensitively. Any other key stores and saves nothing, with
                // no error.
                switch (_klucz)
                {
                    case "Server":
                        Settings.Default.sqlServer = rejestry.Koduj(_wartosc);
                        // Saving after each assignment makes each value persist on its own, even
                        // if a later call fails.
                        Settings.Default.Save();
                        break;
                    case "Schema":
                        Settings.Default.sqlBaza = rejestry.Koduj(_wartosc);
                        Settings.Default.Save();
                        break;
                    case "User":
                        Settings.Default.sqlUser = rejestry.Koduj(_wartosc);
                        Settings.Default.Save();
                        break;
                    case "Pwd":
                        Settings.Default.sqlPwd = rejestry.Koduj(_wartosc);
                        Settings.Default.Save();
                        break;
                    case "UseNT":
                        // Only the exact text "True" gives true. "true", "1" or null give false.
                        Settings.Default.sqlNT = _wartosc == "True" ? true : false;
                        Settings.Default.Save();
                        break;
                    case "Obecny":
                        // int.Parse throws for non-numeric or out-of-range text before the
                        // assignment, so nothing is stored or saved.
                        Settings.Default.sqlObecny = int.Parse(_wartosc);
                        Settings.Default.Save();
                        break;
                }
            }
            else
            {
                switch (_klucz)
                {
                    case "Server":
                        Settings.Default.sqlServer = _wartosc;
                        Settings.Default.Save();
                        break;
                    case "Schema":
                        Settings.Default.sqlBaza = _wartosc;
                        Settings.Default.Save();
                        break;
                    case "User":
                        Settings.Default.sqlUser = _wartosc;
                        Settings.Default.Save();
                        break;
                    case "Pwd":
                        Settings.Default.sqlPwd = _wartosc;
                        Settings.Default.Save();
                        break;
                    case "UseNT":
                        Settings.Default.sqlNT = _wartosc == "True" ? true : false;
                        Settings.Default.Save();
                        break;
                    case "Obecny":
                        Settings.Default.sqlObecny = int.Parse(_wartosc);
                        Settings.Default.Save();
                        break;
                }
            }

        }


        /// <summary>
        /// Odczyt wymagany elementów połączeniowych
        /// </summary>
        public string Odczytaj(string _klucz, bool _koduj)
        {
            // Returned unchanged for an unknown key, so an empty result can mean either an unknown
            // key or an empty setting.
            string _ret = string.Empty;

            // _koduj is not consulted. Server and Schema come back exactly as stored, even if
            // Zapisz encoded them.
            switch (_klucz)
            {
                case "Server":
                    _ret = Settings.Default.sqlServer;
                    break;
                case "Schema":
                    _ret = Settings.Default.sqlBaza;
                    break;
                case "User":
                    // Decoding runs on every read of User and Pwd, whatever _koduj says.
                    _ret = rejestry.Dekoduj(Settings.Default.sqlUser);
                    break;
                case "Pwd":
                    _ret = rejestry.Dekoduj(Settings.Default.sqlPwd);
                    break;
                case "UseNT":
                    // Convert.ToString on a bool gives "True" or "False", which is the form Zapisz
                    // accepts for UseNT, so the value survives a round trip.
                    _ret = Convert.ToString(Settings.Default.sqlNT); ;
                    break;
                case "Obecny":
                    _ret = Settings.Default.sqlObecny.ToString();
                    break;
            }

            return _ret;
        }

    }
}
