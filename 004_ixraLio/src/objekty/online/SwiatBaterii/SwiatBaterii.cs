/*
 * Downloads and reads a SwiatBaterii product feed. online takes the feed link from the registry
 * setting SwiatBateriiLink. GetCheck probes that link and GetProduktyXML saves its content to a
 * file; both go through the static SendHelper and report failures through ErrMsg.
 * SwiatBateriiConnector then deserializes the saved file into offers and returns its o entries.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ixraLio.Eksport;
using System.Net.Http;
using System.Net.Http.Headers;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.SwiatBaterii
{
    class online
    {
        private String UrlDuzyXML { get; set; }

        public string ErrMsg { get => errMsg; }

        private string errMsg = String.Empty;


        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            UrlDuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SwiatBateriiLink", true, Conn);
        }

        public bool GetProduktyXML(String _fileOut)
        {
            // ExtendWaitingTime is static SendHelper state. It is set only around the request and
            // reset to false on both outcomes, so the longer wait does not carry over to other
            // SendHelper calls.
            SendHelper.ExtendWaitingTime = true;
            var resultDuzyXml = SendHelper.DoRequest(UrlDuzyXML, _fileOut, true, "", "");
            if (resultDuzyXml)
            {
                SendHelper.ExtendWaitingTime = false;
                return true;
            }
            else
            {
                SendHelper.ExtendWaitingTime = false;
                // LastError is copied right after this request, so ErrMsg describes the failure of
                // this download.
                errMsg = SendHelper.LastError;
                return false;
            }

        }
        public bool GetCheck()
        {
            if (string.IsNullOrWhiteSpace(UrlDuzyXML))
            {
                errMsg = "Linki do plików nie mogą być puste";
                return false;
            }
            SendHelper.ExtendWaitingTime = true;
            SendHelper.DoRequest(UrlDuzyXML, true, "", "");

            SendHelper.ExtendWaitingTime = false;
            // Only the status code decides success. Anything other than 200, including other 2xx
            // codes, is reported as a failure, with the code and, when present, SendHelper's error
            // text.
            if (SendHelper.LastStatusCode != 200)
            {
                errMsg = String.Format("Wystąpił błąd podczas próby pobrania pliku, zwrócono kod odpowiedzi HTTP: {0}", SendHelper.LastStatusCode);
                if (!string.IsNullOrWhiteSpace(SendHelper.LastError))
                {
                    errMsg += String.Format("{0}Opis błędu: {1}", Environment.NewLine, SendHelper.LastError);
                }
                return false;
            }

            return true;
        }
    }
    class SwiatBateriiConnector
    {
        public List<SwiatBaterii.DuzyXML.offersO> PrzetworzProduktyDuzy(String _file)
        {
            XmlSerializer xml = new XmlSerializer(typeof(SwiatBaterii.DuzyXML.offers));

            using (FileStream fs = new FileStream(_file, FileMode.Open))
            {
                var result = (SwiatBaterii.DuzyXML.offers)xml.Deserialize(fs);
                // The file must contain a list of offers; when it does not, the exception below is
                // thrown.
                if (result.o != null)
                {
                    return result.o.ToList();
                }
                else
                {
                    throw new Exception("Typ pliku z abStore nie jest zgodny z typem \"list\".");
                }
            }
        }

    }
}
