/*
 * Downloads the large product feed from a link read once in the constructor, either into a file or
 * only as an availability check. Both operations fail early with a message when the link is blank,
 * and they report later failures through ErrMsg. ErrMsg is never cleared on success, so it may
 * still hold the message from an earlier failed call.
 */
using ixraLio.Eksport;
using System.Windows.Forms;

namespace ixraLio.objekty.online.Ecoandmore
{
    internal class online : IOnline
    {
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "EcoandmoreLinkDoPlikuDuzyXML", true, Conn);
        }

        private string errMsg { get; set; }

        public string ErrMsg => errMsg;

        private string DuzyXML { get; set; }
        public bool GetProdukty(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(DuzyXML))
            {
                errMsg = "Link do pliku nie może być pusty";
                return false;
            }
            else
            {
                if (!SendHelper.DoRequest(DuzyXML, new System.Collections.Generic.List<SendHelper.Params>(), _fileOut))
                {
                    errMsg = SendHelper.LastError;
                    return false;
                }
            }
            return true;
        }

        public bool GetCheck()
        {
            if (string.IsNullOrWhiteSpace(DuzyXML))
            {
                errMsg = "Link do pliku nie może być pusty";
                return false;
            }

            // The return value of this call is ignored. Success is judged only by the status code
            // that SendHelper records, so anything other than 200, including other 2xx codes,
            // counts as a failure.
            SendHelper.DoRequest(DuzyXML, false);
            if (200 != SendHelper.LastStatusCode)
            {
                errMsg = string.Format("Wystąpił błąd podczas próby pobrania pliku, zwrócono kod odpowiedzi HTTP: {0}", SendHelper.LastStatusCode);
                return false;
            }

            return true;
        }
    }
}
