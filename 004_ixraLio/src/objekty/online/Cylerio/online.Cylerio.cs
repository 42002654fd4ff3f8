/*
 * Wraps the connector for a caller that runs on a background worker. GetProdukty starts the
 * download and turns any exception into a false result, with the exception's message in ErrMsg.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Windows.Forms;
using bralaVik;

using ixraLio.objekty.online.Cylerio.DuzyXML;

namespace ixraLio.objekty.online.Cylerio
{
    /// <summary>
    /// Entry point called by the caller's background worker to fetch the Cylerio product file.
    /// </summary>
    class online
    {
        string app;
        string sklep;

        public string ErrMsg { get; private set; }

        /// <summary>
        /// Only app and idUstawienia are stored, the latter as sklep; the other two arguments are
        /// not kept.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.app = app;
            this.sklep = idUstawienia;
        }


        public bool GetProdukty(BackgroundWorker backgroundWorker, string _file)
        {
            // The result is the download's own success flag, true when the file was saved. ErrMsg
            // is set only when an exception is thrown, so a plain false from the download leaves
            // it unchanged.
            bool isError = true;

            try
            {
                CylerioConnector ws = new CylerioConnector();
               isError = ws.PobierzDuzyXML(_file, backgroundWorker);

            }
            catch (Exception ex)
            {
                isError = false;
                ErrMsg = ex.Message;

            }
            return isError;
        }
    }
}
