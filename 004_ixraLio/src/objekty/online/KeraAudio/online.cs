/*
 * Downloads two supplier XML feeds, whose URLs are read from the settings registry in the
 * constructor, and saves them as local files. Both downloads go through GetFile, which fetches as
 * UTF-8 with redirects followed and reports failure by returning false with the reason in ErrMsg.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.KeraAudio  {
    class online {
        string productsXML = String.Empty;
        string stocksXML = String.Empty;

        string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) {
            productsXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KeraAudioFull", false, Conn);
            stocksXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KeraAudioLight", false, Conn);

        }
        public Boolean GetProductsXML(string fileOut) {
            return GetFile(fileOut, productsXML);
        }
        public Boolean GetStocksXML(string fileOut){
            return GetFile(fileOut, stocksXML);
        }
        /// <summary>
        /// Returns true and clears errMsg only when the GET reports no error and the file is
        /// written. A reported error or any exception returns false, so ErrMsg always describes the
        /// latest call.
        /// </summary>
        public Boolean GetFile(string fileOut, string url) {
            Boolean Tmp = true;
            webserwis ws;
            try {
                ws = new webserwis();
                ws.Kodowanie = Encoding.UTF8;
                ws.Redirect = true;
                string calosc = ws.GET(url);
                if (ws.Error != string.Empty) {
                    errMsg = ws.Error;
                    Tmp = false;
                }
                else {
                    // Each apostrophe directly followed by a double quote collapses to the double
                    // quote, so x='"y" is saved as x="y".
                    System.IO.File.WriteAllText(fileOut, calosc.Replace("'\"", "\""), ws.Kodowanie);
                    errMsg = string.Empty;
                    Tmp = true;
                }
            }
            catch (Exception e1) {
                errMsg = e1.Message;
                Tmp = false;
            }
            finally { ws = null; }
            return Tmp;
        }
        /// <summary>
        /// Connection test that fetches the full product feed into a fresh temporary file, deletes
        /// it and returns GetFile's result.
        /// </summary>
        public Boolean GetCheck() {
            string WorkFolder = System.IO.Path.GetTempFileName();
            Boolean _return = GetFile(WorkFolder, productsXML);
            File.Delete(WorkFolder);
            return _return;
        }
    }
}
