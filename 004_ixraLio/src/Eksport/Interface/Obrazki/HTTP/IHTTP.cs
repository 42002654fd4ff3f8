/*
 * Contract for sending product images over HTTP: implementers hold the shop url, client id and
 * secret, basic-auth login and password, service type, setting id, app name, connection string and
 * image attributes, and use them to check, send, collect or fetch images; SendCollectedImages
 * returns nothing, so its result shows through evLog or other side effects.
 */
using bralaVik.Helpers.New;
using System.Collections.Generic;
using System.Data;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    /// <summary>
    /// Interfejs wysyłania zdjęć przez HTTP
    /// </summary>
    internal interface iHTTP
    {
        /// <summary>
        /// Czy testujemy
        /// </summary>
        bool Sandbox { get; set; }

        /// <summary>
        /// Warehouse id is a long, the same type as IGetDane.MagazynId.
        /// </summary>
        long MagazynId { get; set; }

        string url { get; set; }

        string client_id { get; set; }

        string client_secret { get; set; }

        string auth_user { get; set; }

        string auth_pwd { get; set; }

        string TypWebserwisu { get; set; }

        zdjecie atrybuty { get; set; }

        int IdUstawienia { get; set; }

        List<EventLogHelper> evLog { get; set; }

        string App { get; set; }

        string ConnStr { get; set; }

        bool CheckImage();

        bool Send();

        List<string> PobierzTylkoZdjecia();

        void SendCollectedImages();

        DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, ixraLio.Eksport.Interface.Produkt.czegoSzukac czego, bool NowyAlgorytm);
    }
}
