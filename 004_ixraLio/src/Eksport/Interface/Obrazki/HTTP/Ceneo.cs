/*
 * Implements iHTTP without any transfer. Send and Pobierz each add a warning to evLog saying the
 * operation is not implemented; Send returns false, and Pobierz still returns the table from
 * pomoc.dtZdjecia(). CheckImage answers true, PobierzTylkoZdjecia returns an empty list and
 * SendCollectedImages does nothing, so a caller that loops over images collects one warning for
 * each Send call.
 */
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Data;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    class Ceneo : iHTTP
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
        /// Konstruktor dla Ceneo
        /// </summary>
        public Ceneo()
        {
            // evLog starts as an empty list so the warnings in Send and Pobierz have somewhere to
            // go; if it is set to null from outside, those calls throw a NullReferenceException.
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

        /// <summary>
        /// Logs first and then returns false, on every call.
        /// </summary>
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

        /// <summary>
        /// Empty, because Send queues nothing.
        /// </summary>
        public void SendCollectedImages()
        {

        }
    }
}
