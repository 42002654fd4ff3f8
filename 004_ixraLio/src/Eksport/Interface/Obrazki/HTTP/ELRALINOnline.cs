/*
 * Implements iHTTP for the elralin.online service with members that do no work: Send and
 * CheckImage return false, Pobierz returns the table from pomoc.dtZdjecia() whatever its
 * arguments, PobierzTylkoZdjecia returns an empty list and SendCollectedImages returns at once.
 * The connection properties are only stored, and the constructor creates evLog so it is not null
 * after construction.
 */
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using bralaVik.Helpers.New;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Net.Http;
using ixraLio.Eksport.Interface.Produkt;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    class ELRALINOnline : iHTTP
    {
        public bool Sandbox { set; get; }
        public long MagazynId { set; get; }
        public string url { set; get; }
        public string client_id { set; get; }
        public string client_secret { set; get; }
        public string auth_user { set; get; }
        public string auth_pwd { set; get; }
        public string TypWebserwisu { set; get; }

        public zdjecie atrybuty { set; get; }
        public int IdUstawienia { set; get; }
        public List<EventLogHelper> evLog { set; get; }
        public string App { set; get; }
        public string ConnStr { get; set; }
        public ELRALINOnline()
        {
            this.evLog = new List<EventLogHelper>();
        }

        public bool CheckImage()
        {
            return false;
        }

        public DataTable Pobierz(System.Data.DataTable dtProdukty, string szukajNazwa, czegoSzukac czego, bool NowyAlgorytm)
        {
            return pomoc.dtZdjecia();
        }

        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }

        public bool Send()
        {
            return false;
        }

        public void SendCollectedImages()
        {
        }
    }
}
