/*
 * Reads a login and a stored password value through rejestry.GetRejestry, then checks that the
 * stored value equals plik.HashString of the login joined with the key field. Construct first,
 * since GetCheck reads what the constructor fills; on a mismatch GetCheck returns false and puts a
 * Polish message in ErrMsg.
 */
using System.Net.Http;
using System.Data.SqlClient;
using System.Web;
using System.IO.Compression;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace ixraLio.objekty.online.norreLia
{
    public partial class pobierz
    {
        #region LOGOWANIE WYMIANA KLUCZE HASLA ITP

        private string login = string.Empty;
        private string pwd = string.Empty;
        private string key = "YOUR_KEY_HERE";

        /// <summary>
        /// Stays empty until a check fails, and a later match does not clear it.
        /// </summary>
        private string errMsg = string.Empty;
        public string ErrMsg
        {
            get { return errMsg; }
        }

        public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            //ustawienia uzytkownika - api
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LnorreLia", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PnorreLia", true, Conn);
        }

        public bool GetCheck()
        {
            bool error = false;
            // Despite its name, error becomes true on a match, so true means the login passed.
            if (pwd == ixraLio.objekty.AB.plik.HashString(login + key))
            {
                error = true;
            }
            else
            {
                errMsg = "Błędne dane do logowania, login i hasło są nieprawidłowe.";
                error = false;
            }
            return error;

        }

        #endregion
    }
}
