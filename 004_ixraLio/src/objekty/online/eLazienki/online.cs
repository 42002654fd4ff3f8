/*
 * Fetches the eLazienki product XML from a link held in the registry settings and saves it to a
 * file. GetCheck runs the same fetch into a temp file to test that the link still works.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using ixraLio.Helpers;
using Chilkat;
using System.Net.Http;

namespace ixraLio.objekty.online.eLazienki {
    class online {
        private string login = string.Empty;
        private string pwd = string.Empty;
        private string Link {
            get;
            set;
        }

        private string errMsg = string.Empty;
        public string ErrMsg {
            get { return errMsg; }
            set { errMsg = value; }
        }

        public online( string _registry_Logowanie, string app, string Conn, string idUstawienia ){
            this.Link = rejestry.GetRejestry( idUstawienia, _registry_Logowanie, "LinkDoPlikueLazienki", true, Conn );
        }

        public bool GetProduktyXML( string _fileOut ) {
            bool is_true = true;
            string download_xml = string.Empty;
            try {
                XmlDocument doc = new XmlDocument();
                webserwis ws = new webserwis {
                    Kodowanie = System.Text.Encoding.GetEncoding( "UTF-8" )
                };

                // The request goes through webserwis with a UTF-8 encoding set on it, and the
                // response text is returned for parsing.
                download_xml = ws.GET( this.Link );

                // Parsing before saving means only well-formed XML reaches the output file;
                // malformed content throws into the catch and nothing is written.
                doc.LoadXml( download_xml );
                doc.Save( _fileOut );
                is_true = true;
                // Clearing the message on success stops an earlier failure from showing after a
                // good fetch.
                this.errMsg = string.Empty;
            }
            catch ( Exception ex ) {
                this.errMsg = ex.Message;
                is_true = false;
            }
            finally {
                download_xml = string.Empty;
            }
            return is_true;
        }

        public bool GetCheck() {
            string tmp_plik = Path.GetTempFileName();

            var result = this.GetProduktyXML( tmp_plik );

            if ( File.Exists( tmp_plik ) )
                File.Delete( tmp_plik );

            return result;
        }
    }
}
