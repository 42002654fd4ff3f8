/*
 * Downloads and parses the HurtowniaZegarki feed. PobierzDuzyXML saves the file at a URL to a
 * local path through Chilkat Http. PrzetworzDuzyXML later opens that file and deserializes its
 * offers root into a list of offers.
 */
using ixraLio.objekty.online.HurtowniaZegarki.DuzyXML;
using ixraLio.objekty.online.inSPORTline.DuzyXML;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.HurtowniaZegarki
{
    class HurtowniaZegarkiConnector
    {
        public bool PobierzDuzyXML(string url, string _file, BackgroundWorker bw = null)
        {
            return Download(url, _file);
        }

        public List<offersOffer> PrzetworzDuzyXML(string _file)
        {
            XmlSerializer xmlser = new XmlSerializer(typeof(DuzyXML.offers));
            using (FileStream fs = new FileStream(_file, FileMode.Open))
            {
                return (((DuzyXML.offers)xmlser.Deserialize(fs)).offer).ToList();
            }
        }

        bool Download(string url, string _file)
        {
            Chilkat.Http http = new Chilkat.Http();

            // Returns false without a network call when the Chilkat unlock fails. Otherwise the
            // result is whatever http.Download reports, with redirects followed and Basic
            // authentication turned on.
            bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
            if (success)
            {
                http.UrlDecode("iso-8859-2");

                http.FollowRedirects = true;
                http.BasicAuth = true;
                http.UserAgent = webserwisy.UserAgent;
                success = http.Download(url, _file);

                return success;
            }

            return false;
        }
    }
}
