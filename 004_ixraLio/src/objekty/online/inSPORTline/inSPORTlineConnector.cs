/*
 * Downloads a feed to a file with a Chilkat Http object and deserializes a saved file into the
 * SHOP classes, returning its SHOPITEM list; exceptions from either step reach the caller.
 */
using Chilkat;
using ixraLio.objekty.online.inSPORTline.DuzyXML;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.inSPORTline
{
    internal class inSPORTlineConnector
    {

        public bool PobierzDuzyXML(string _file, string _url, BackgroundWorker bw = null)
        {
            return Download(_url, _file);
        }

        public List<SHOPSHOPITEM> PrzetworzDuzyXML(string _file)
        {
            XmlSerializer ser = new XmlSerializer(typeof(SHOP));
            using (var fs = new FileStream(_file, FileMode.Open))
            {
                return ((SHOP)ser.Deserialize(fs)).SHOPITEM.ToList();
            }
        }

        private bool Download(string url, string _file)
        {
            Http http = new Http();
            bool success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
            if (success)
            {
                http.UrlDecode("iso-8859-2");
                http.FollowRedirects = true;
                http.BasicAuth = true;
                http.UserAgent = webserwisy.UserAgent;
                // Redirects are followed and basic authentication is enabled. Download writes the
                // response to _file and its bool is returned unchanged, while a failed unlock
                // returns false before any request is made.
                return http.Download(url, _file);
            }

            return false;
        }
    }
}
