/*
 * Downloads a supplier's product XML from a link read from the settings registry, and turns a
 * saved copy into a list of products. AquaNovaConnector reads a local file with XmlSerializer.
 * online fetches the file or checks the link by handing the URL to SendHelper, and keeps the text
 * of the last failure in errMsg, which ErrMsg exposes.
 */
using Chilkat;
using ixraLio.Eksport;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.AquaNova
{
    class AquaNovaConnector
    {
        /// <summary>
        /// Opens the file and lets XmlSerializer build the whole object graph; a missing file or
        /// malformed XML throws to the caller, and a null produkt collection makes ToList throw.
        /// </summary>
        public List<DuzyXML.produktyProdukt> PrzetworzProduktyDuzyXML(string _file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DuzyXML.produkty));
            using (FileStream stream = new FileStream(_file, FileMode.Open))
            {
                DuzyXML.produkty produkty = (DuzyXML.produkty)serializer.Deserialize(stream);

                return produkty.produkt.ToList();
            }
        }
    }

    class online
    {
        private string UrlDuzyXML { get; set; }

        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
        }

        /// <summary>
        /// Only the failure paths write this, so after a success it still holds the text of any
        /// earlier failure.
        /// </summary>
        private string errMsg = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            UrlDuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AquaNovaLink", true, Conn);
        }

        public bool GetProduktyXML(string _fileOut)
        {
            // ExtendWaitingTime is set on SendHelper itself rather than per request, so both
            // branches clear it again to keep it from carrying into later calls.
            SendHelper.ExtendWaitingTime = true;
            if (SendHelper.DoRequest(UrlDuzyXML, _fileOut, true, "", ""))
            {
                SendHelper.ExtendWaitingTime = false;
                return true;
            }
            else
            {
                SendHelper.ExtendWaitingTime = false;
                errMsg = SendHelper.LastError;
                return false;
            }
        }
        public bool GetCheck()
        {
            if (string.IsNullOrWhiteSpace(UrlDuzyXML))
            {
                this.errMsg = "Linki do plików nie mogą być puste";
                return false;
            }
            SendHelper.ExtendWaitingTime = true;
            SendHelper.DoRequest(UrlDuzyXML, true, "", "");
            SendHelper.ExtendWaitingTime = false;

            // The check goes by the HTTP status, not by DoRequest's return value: a 404, for
            // example, yields the message ending in 404, with SendHelper.LastError added on a new
            // line when it is not blank.
            if ((int)HttpStatusCode.OK != SendHelper.LastStatusCode)
            {
                errMsg = string.Format("Wystąpił błąd podczas próby pobrania pliku, zwrócono kod odpowiedzi HTTP: {0}", SendHelper.LastStatusCode);
                if (!string.IsNullOrWhiteSpace(SendHelper.LastError))
                    errMsg += string.Format("{0}Opis błędu: {1}", System.Environment.NewLine, SendHelper.LastError);
                return false;

            }

            return true;
        }
    }
}
