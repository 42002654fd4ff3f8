/*
 * Implements iHTTP for a target that does not take images. Send writes a refusal message into
 * atrybuty.odebrane.errMsg and returns false. The other members return fixed values or do nothing:
 * Pobierz gives the table from pomoc.dtZdjecia(), PobierzTylkoZdjecia gives an empty list, and
 * evLog is never written.
 */
using System.Collections.Generic;
using System.Data;
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    class extreme_commerce : iHTTP
    {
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

        /// <summary>
        /// Konstruktor elementu odpowiedzialnego za zdjęcia
        /// </summary>
        public extreme_commerce()
        {
            this.evLog = new List<EventLogHelper>();
        }

        public bool CheckImage()
        {
            // Returns true even though Send refuses every image.
            return true;
        }

        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, ixraLio.Eksport.Interface.Produkt.czegoSzukac czego, bool NowyAlgorytm)
        {
            return pomoc.dtZdjecia();
        }

        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }

        public bool Send()
        {
            // Overwrites any earlier errMsg rather than appending to it. atrybuty and its odebrane
            // must be non-null, or a NullReferenceException follows.
            this.atrybuty.odebrane.errMsg = "API nie obsługuje wysyłania zdjęć.";
            return false;
        }

        public void SendCollectedImages()
        {

        }
    }
}
