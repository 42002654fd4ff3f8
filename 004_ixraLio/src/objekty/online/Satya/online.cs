/*
 * Downloads a product feed from a link read from settings, sending the login and password read
 * with it as network credentials through the webserwis helper, and stores the feed as an XML file.
 * GetFile parses the reply as XML before writing it, so a non-XML reply is reported in ErrMsg
 * instead of being saved. GetCheck runs the same download into a temporary file and deletes that
 * file afterwards.
 */
using System;
using System.IO;
using System.Xml;
using ixraLio.Helpers;
using System.Xml.Linq;
using System.Net;

namespace ixraLio.objekty.online.Satya
{
    public class online
    {
        public string ErrMsg { get; private set; }
        private string fileUrl; // url to file
        private string login;
        private string password;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            fileUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SatyaLink", true, Conn);
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SatyaLogin", true, Conn);
            password = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SatyaPwd", true, Conn);
        }
        public bool GetFile(string fileOut)
        {
            // result starts true and is set to false on each failure path. ErrMsg is left
            // untouched on success.
            Boolean result = true;
            try
            {
              
                var connector = new webserwis();
                connector.Auth = new NetworkCredential(login,password);
                string file = connector.GET(fileUrl);
                // webserwis reports failure through its Error text instead of an exception, so any
                // non-blank Error counts as a failure even if a body came back.
                if (string.IsNullOrWhiteSpace(connector.Error))
                {
                    // Parsing and then saving means only well-formed XML reaches fileOut. Save
                    // writes the document anew, so its formatting and declaration may differ from
                    // the server's bytes.
                    XDocument doc = XDocument.Parse(file);
                    doc.Save(fileOut);
                }
                else {
                    result = false;
                    this.ErrMsg = connector.Error;
                }
            }
            catch (XmlException e)
            {
                result = false;
                this.ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + e.Message;
            }
            catch (Exception e)
            {
               result = false;
               this.ErrMsg = e.Message;
            }
            return result;
        }

        public bool GetCheck()
        {
            string fileOut = System.IO.Path.GetTempFileName();
            Boolean result = GetFile(fileOut);
            System.IO.File.Delete(fileOut);
            return result;
        }

    }
}
