/*
 * Reads Karo login, password and file link from stored settings, then fetches the file over
 * authenticated HTTP. GetCheck performs the request only to test the credentials and link, while
 * GetProdukty performs the same request and saves the body to a local file, such as the path
 * KaroConnector later parses. Both return false instead of throwing and leave the reason in
 * ErrMsg.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ixraLio.Helpers;
using System.IO;
using ixraLio.objekty.online.Downloaders.Http;

namespace ixraLio.objekty.online.Karo
{
    class online
    {
        /// <summary>
        /// Null until one of the methods runs; cleared to an empty string on success and set to a
        /// message on each failure.
        /// </summary>
        public string ErrMsg { get; private set; }

        private string login;
        private string haslo;
        private string url;

        /// <summary>
        /// All three values come from the settings entry selected by idUstawienia and
        /// _registry_Logowanie, looked up through Conn.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginKaro", true, Conn);
            haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdKaro", true, Conn);
            url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkDoPlikuKaro", true, Conn);
        }

        public bool GetCheck()
        {
            bool result = true;

            // Sprawdzanie wartości danych uwierzytelnienia
            if (String.IsNullOrWhiteSpace(login) || String.IsNullOrWhiteSpace(haslo))
            {
                result = false;
                ErrMsg = "Login i hasło nie mogą być puste";
                return result;
            }

            try
            {
                 // Same request as in GetProdukty, but the body is discarded, so a passing check
                 // writes nothing to disk.
                 HttpHelpers.output outp = HttpHelpers.GetAbStoreAuthHttp(url, login, haslo, "-");

                 if (!outp.Wynik)
                 {
                     ErrMsg = outp.ErrMsg;
                     result = false;
                 }
                 else
                 {
                     ErrMsg = String.Empty;
                     result = true;
                 }
                 return result;
            }
            catch (Exception ex)
            {
                result = false;
                ErrMsg = ex.Message;
                return result;
            }

        }

        /// <summary>
        /// Metoda pobiera produkty z plików xml i tworzy dane do wykożystania w oprogramowaniu emo
        /// </summary>
        /// <param name="backgroundWorker">Informuje o postępie prac</param>
        /// <param name="_file">Plik wczytany lub do wczytania</param>        
        public bool GetProdukty(System.ComponentModel.BackgroundWorker backgroundWorker, string _file)
        {
            bool result = true;

            // Sprawdzanie wartości danych uwierzytelnienia
            if (String.IsNullOrWhiteSpace(login) || String.IsNullOrWhiteSpace(haslo))
            {
                result = false;
                ErrMsg = "Login i hasło nie mogą być puste";
                return result;
            }

            try
            {
                HttpHelpers.output outp = HttpHelpers.GetAbStoreAuthHttp(url, login, haslo, "-");

                if (!outp.Wynik)
                {
                    ErrMsg = outp.ErrMsg;
                    result = false;
                }
                else
                {
                    // Overwrites _file or creates it; Encoding.UTF8 writes a byte-order mark
                    // before the text.
                    File.WriteAllText(_file, outp.Content, Encoding.UTF8);
                    ErrMsg = String.Empty;
                    result = true;
                }

                return result;
            }
            catch (Exception ex)
            {
                // Any exception from the request or the write, such as a missing folder for _file,
                // becomes false with its message.
                result = false;
                ErrMsg = ex.Message;
                return result;
            }
        }
    }
}
