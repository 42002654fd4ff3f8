/*
 * Downloads a product feed from a URL kept in settings and turns a saved copy into a list of
 * products. The online class fetches or probes the address through the static SendHelper and
 * records failures in ErrMsg, while NattecConnector deserializes a local file whose root is
 * produkty.
 */
using ixraLio.Eksport;
using ixraLio.objekty.online.Nattec.DuzyXML;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Nattec {
    class NattecConnector {

        public List<produktyProdukt> PrzetworzProduktyDuzyXML(string _file) {

            var xmlSerializer = new XmlSerializer(typeof(produkty));
            using (var fileStream = new FileStream(_file, FileMode.Open)) {
                // The using block closes the stream even when Deserialize throws, for example on a
                // wrong root element.
                return ((produkty)xmlSerializer.Deserialize(fileStream)).produkt.ToList();
            }
        }
    }

    class online {
        /// <summary>
        /// Written only on failure, so after a later success it still holds the earlier message.
        /// </summary>
        string errMsg = string.Empty;

        public string ErrMsg {
            get { return errMsg; }
        }

        string UrlDuzyXML { get; set; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) {
            UrlDuzyXML = objekty.rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NattecLink", true, Conn);
        }

        public bool GetProduktyXML(string _fileOut) {
            // The flag lives on the static SendHelper, so it is reset on both branches to avoid
            // leaving it on for later callers.
            ixraLio.Eksport.SendHelper.ExtendWaitingTime = true;
            bool isOk = ixraLio.Eksport.SendHelper.DoRequest(UrlDuzyXML, _fileOut, true, "", "");
            if (isOk) {
                ixraLio.Eksport.SendHelper.ExtendWaitingTime = false;
                return true;
            } else {
                ixraLio.Eksport.SendHelper.ExtendWaitingTime = false;
                errMsg = SendHelper.LastError;
                return false;
            }
        }

        public bool GetCheck() {
            if (string.IsNullOrWhiteSpace(UrlDuzyXML)) {
                errMsg = "Linki do plików nie mogą być puste";
                return false;
            }
            SendHelper.ExtendWaitingTime = true;
            // The returned value is ignored; success is judged only by LastStatusCode below.
            SendHelper.DoRequest(UrlDuzyXML, true, "", "");

            //Server zwraca kod http 200
            SendHelper.ExtendWaitingTime = false;
            // Only status 200 counts. A 301 or 404 gives the HTTP message, with LastError appended
            // on a new line when present.
            if (200 != SendHelper.LastStatusCode) {
                errMsg = string.Format("Wystąpił błąd podczas próby pobrania pliku, zwrócono kod odpowiedzi HTTP: {0}",
                    ixraLio.Eksport.SendHelper.LastStatusCode);
                if (!string.IsNullOrWhiteSpace(ixraLio.Eksport.SendHelper.LastError)) {
                    errMsg += string.Format("{0}Opis błędu: {1}", Environment.NewLine, ixraLio.Eksport.SendHelper.LastError);
                }
                return false;
            }

            return true;
        }
    }
}
