/*
 * Implements iHTTP for this shop as a set of settings properties with no transfer behaviour. Send
 * and CheckImage return false, both image readers return new containers that this class adds
 * nothing to, and SendCollectedImages does nothing.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Produkt;
using System.Collections.Generic;
using System.Data;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    internal partial class Gosbi : iHTTP
    {
        #region Implementation of iHTTP

        public bool Sandbox { get; set; }

        public long MagazynId { get; set; }

        public string url { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }

        public string auth_user { get; set; }

        public string auth_pwd { get; set; }

        public string TypWebserwisu { get; set; }

        public zdjecie atrybuty { get; set; }

        public int IdUstawienia { get; set; }

        public List<EventLogHelper> evLog { get; set; }

        public string App { get; set; }
        public string ConnStr { get; set; }

        public Gosbi()
        {
            // evLog starts as an empty list, so callers can read it or append to it without a null
            // check, although nothing in this class writes to it.
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// The shop's image list is not read: an empty list.
        /// </summary>
        public System.Collections.Generic.List<string> PobierzTylkoZdjecia()
        {
            return new System.Collections.Generic.List<string>();
        }


        public bool CheckImage()
        {
            return false;
        }

        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, czegoSzukac czego, bool NowyAlgorytm)
        {
            // The table comes from the shared pomoc.dtZdjecia builder. The product table and the
            // search arguments are not used, and no rows are added here.
            DataTable dtZdj = pomoc.dtZdjecia();

            return dtZdj;
        }
        public bool Send()
        {
            return false;
        }
        #endregion
        public void SendCollectedImages()
        {
        }
    }
}
