/*
 * Reads Livia Corsetti login and password from stored settings and uses them for an authenticated
 * HTTP request through HttpHelpers. GetCheck makes the request just to see whether it succeeds;
 * GetProdukty makes the same request and writes the response body to a local file. Neither throws:
 * failures return false and leave the reason in ErrMsg.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ixraLio.Helpers;
using System.IO;
using ixraLio.objekty.online.Downloaders.Http;

namespace ixraLio.objekty.online.LiviaCorsetti
{
    class online
    {
        /// <summary>
        /// Starts null, becomes empty after a successful call and holds the latest failure message
        /// otherwise.
        /// </summary>
        public string ErrMsg { get; private set; }

        private string login;
        private string haslo;

        /// <summary>
        /// No link is read here, unlike the Karo reader; the helper is given only login, password
        /// and "-".
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginLiviaCorsetti", true, Conn);
            haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdLiviaCorsetti", true, Conn);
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
                 // A successful check discards the body, so nothing reaches disk.
                 HttpHelpers.output outp = HttpHelpers.GetLiviaCorsettiAuthHttp(login, haslo, "-");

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
                HttpHelpers.output outp = HttpHelpers.GetLiviaCorsettiAuthHttp(login, haslo, "-");

                if (!outp.Wynik)
                {
                    ErrMsg = outp.ErrMsg;
                    result = false;
                }
                else
                {
                    // Replaces the whole content of _file; Encoding.UTF8 puts a byte-order mark in
                    // front of the XML.
                    File.WriteAllText(_file, outp.Content, Encoding.UTF8);
                    ErrMsg = String.Empty;
                    result = true;
                }

                return result;
            }
            catch (Exception ex)
            {
                // Network, helper and file errors, such as an unwritable path, all end here as
                // false plus the exception message.
                result = false;
                ErrMsg = ex.Message;
                return result;
            }
        }
    }
}
