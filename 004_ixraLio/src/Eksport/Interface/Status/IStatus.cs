using bralaVik.Helpers.New;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Stany;
using ixraLio.ERP;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Status
{
    /// <summary>
    /// Interfejs kóry powinen implementować Status
    /// </summary>
    internal interface IStatus
    {
        /// <summary>
        /// Wejście do Modułu Status
        /// </summary>
        input Wejscie { get; set; }

        /// <summary>
        /// Wyjście Modułu Status
        /// </summary>
        output Wyjscie { get; set; }

        /// <summary>
        /// Komunikat co poszło nie tak
        /// </summary>
        string ErrMsg { get; set; }

        /// <summary>
        /// Events collected during the run, read by the caller afterwards.
        /// </summary>
        List<EventLogHelper> evLog { get; set; }


        /// <summary>
        /// Powinien wysyłać kanały sprzedaży, wejście {err: Error_Code, d: Error_Desc,prefix:'prefiksprogramu', zrodlo:'Żródło a',channels:[{id:'1',name:'Sklep demo', link:'https://shop.example', type:'sklep'}, {id:'2',name:'Allegro PL', link:'https://auction.example', type:'aukcja', login:'sklep', haslo:'haslo'}]}
        /// gdzie error to numer błędu, przy braku wystąpienia tagu nie ma. Tag Link gdy brak to "", zrodlo_ppid id programu. Są możliwe typy: (aukcja, sklep_srodowisko, sklep_zamiennik, sklep_krajowy, sklep_zagraniczny, sklep, wlasne, allegrolokalne, komis, hurt)
        /// </summary>
        /// <returns>Działanie modułu</returns>
        System.Collections.Generic.List<ShopStatus> GETChannels();

        /// <summary>
        /// The GET methods each return shop dictionary entries of one kind.
        /// </summary>
        System.Collections.Generic.List<ShopStatus> GETPayments();

        System.Collections.Generic.List<ShopStatus> GETDeliveries();

        System.Collections.Generic.List<ShopStatus> GETstatus();

        System.Collections.Generic.List<ShopStatus> GETPrices();

        System.Collections.Generic.List<ShopStatus> GETTags();

        System.Collections.Generic.List<ShopStatus> GETFields();

        System.Collections.Generic.List<ShopStatus> GETSets();

        System.Collections.Generic.List<ShopStatus> GETczasRealizacji();

        System.Collections.Generic.List<ShopStatus> GETDostepnoscProduktow();

        /// <summary>
        /// Sends the statuses held in Wejscie.
        /// </summary>
        bool Wyslij();
        /// <summary>
        /// Sends the final status of an order.
        /// </summary>
        bool WyslijKoniec();
        /// <summary>
        /// Sends order flags.
        /// </summary>
        bool WyslijFlaga();
        /// <summary>
        /// Fetches orders changed in the shop.
        /// </summary>
        List<Order> GetChanges();
    }
}
