using bralaVik.Helpers.New;
using System.Collections.Generic;
using System.Data;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    /// <summary>
    /// Picture sender for Sote WebAPI. The shop's product service reads a product's pictures
    /// (Produkt.Sote), but has no call that adds one, so no picture is sent from here: Send and
    /// Pobierz log a warning, and SendCollectedImages does nothing.
    /// </summary>
    class Sote : iHTTP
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

        public Sote()
        {
            this.evLog = new List<EventLogHelper>();
        }

        public bool CheckImage()
        {
            return true;
        }

        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, ixraLio.Eksport.Interface.Produkt.czegoSzukac czego, bool NowyAlgorytm)
        {
            DataTable zdj = pomoc.dtZdjecia();

            this.evLog.Add(new EventLogHelper
            {
                ErrMsg = $" Metoda  pobierania zdjęć nie jest zaimplementowana",
                ShopId = this.IdUstawienia,
                Type = EventType.Warning,
            });

            return zdj;
        }

        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }

        public bool Send()
        {
            this.evLog.Add(new EventLogHelper
            {
                ErrMsg = $" Metoda  wysyłane zdjęć nie jest zaimplementowana",
                ShopId = this.IdUstawienia,
                Type = EventType.Warning,
            });

            return false;
        }

        public void SendCollectedImages()
        {
        }
    }
}
