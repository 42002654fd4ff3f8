/*
 * Fetches the Gwinner product XML from a URL kept in settings, either saving it to a file or only
 * probing it for an HTTP 200 reply. Both paths use the static SendHelper, turning its
 * ExtendWaitingTime flag on just around the request and reading LastError or LastStatusCode
 * afterwards, so those values describe whichever request ran last.
 */
using System;

namespace ixraLio.objekty.online.Gwinner
{
    class online
    {
        /// <summary>
        /// Zwraca link do pliku XML duży
        /// </summary>
        private string UrlDuzyXML { get; set; }

        /// <summary>
        /// Ostatni komunikat o błędzie
        /// </summary>
        public string ErrMsg { get { return this.errMsg; } }

        /// <summary>
        /// Ostatni komunikat o błędzie
        /// </summary>
        private string errMsg = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) 
        {
            UrlDuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GwinnerLinkDoPlikuDuzyXML", true, Conn);
        }

        /// <summary>
        /// Pobiera plik na podstawie linku z ustawień i zapisuje go pod wskazaną ścieżką
        /// </summary>
        public bool GetProduktyXML(string _fileOut)
        {
            // ExtendWaitingTime is shared static state; both branches below set it back to false
            // so later SendHelper callers get the normal wait.
            ixraLio.Eksport.SendHelper.ExtendWaitingTime = true;
            bool returnBool = ixraLio.Eksport.SendHelper.DoRequest(UrlDuzyXML, _fileOut, true, "", "");
            if (returnBool == false)
            {
                this.errMsg = ixraLio.Eksport.SendHelper.LastError;
                ixraLio.Eksport.SendHelper.ExtendWaitingTime = false;
                return false;
            }
            else
            {
                ixraLio.Eksport.SendHelper.ExtendWaitingTime = false;
                return true;
            }
        }

        public bool GetCheck()
        {
            // Only this check rejects an empty link; GetProduktyXML sends whatever the setting
            // holds.
            if (string.IsNullOrWhiteSpace(this.UrlDuzyXML))
            {
                errMsg = "Linki do plików nie mogą być puste";
                return false;
            }

            ixraLio.Eksport.SendHelper.ExtendWaitingTime = true;
            ixraLio.Eksport.SendHelper.DoRequest(UrlDuzyXML, true, "", "");
            ixraLio.Eksport.SendHelper.ExtendWaitingTime = false;
            // The probe's own return value is ignored; only status 200 counts as success, and
            // LastError is appended below when SendHelper recorded one.
            if (ixraLio.Eksport.SendHelper.LastStatusCode != 200)
            {
                errMsg = string.Format("Wystąpił błąd podczas próby pobrania pliku, zwrócono kod odpowiedzi HTTP: {0}", ixraLio.Eksport.SendHelper.LastStatusCode);
                if (!string.IsNullOrWhiteSpace(ixraLio.Eksport.SendHelper.LastError))
                {
                    errMsg += string.Format("{0}Opis błędu: {1}", Environment.NewLine, ixraLio.Eksport.SendHelper.LastError);
                }
                return false;
            }
            return true;
        }
    }
}
