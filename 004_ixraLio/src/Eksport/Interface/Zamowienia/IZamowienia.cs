using bralaVik.Helpers.New;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.ERP;
using System.Collections.Generic;
using static bralaVik.web.dok;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Interfejs kóry powinen implementować eksport
    /// </summary>
    internal interface IZamowienia
    {
        /// <summary>
        /// Wejście do Modułu Zamówienia
        /// </summary>
        input Wejscie { get; set; }

        /// <summary>
        /// Wyjście Modułu Zamówienia
        /// </summary>
        output Wyjscie { get; set; }

        /// <summary>
        /// Events collected during the run, read by the caller afterwards.
        /// </summary>
        List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Orders fetched in the current run.
        /// </summary>
        List<Data.zamowienia> CurrentOrders { get; set; }

        /// <summary>
        /// Matching ERP orders, used to skip orders that were already imported.
        /// </summary>
        List<ERPOrders> ErpOrders { get; set; }


        /// <summary>
        /// Dokumenty z dropshippingu
        /// </summary>
        bool IsReceipts();

        /// <summary>
        /// Moze byc uzywany do wysyłania faktury, jeżeli w systemie już jest nr faktury, to nie powinno już nic wysłać
        /// </summary>
        bool IsInvoice();

        /// <summary>
        /// Stosujecie to kropka - wysyłaj, w innym przypadku jeżeli zapytanie o zapłaconą to nie wysyłaj tylko sprawdzaj czy faktura jest ok itp
        /// </summary>
        bool IsSendOrderFile();

        /// <summary>
        /// Potrzebne do wysłania samego pliku, po czym idzie dalej
        /// </summary>
        bool IsAddInvoice();


        /// <summary>
        /// Ustawia paragony w ERP
        /// </summary>
        bool SetReceipt(InputReceipt input);


        /// <summary>
        /// Ustawia faktury w ERP
        /// </summary>
        bool SetInvoice(InputInvoice input);

        /// <summary>
        /// Ustawia PZ w ERP
        /// </summary>
        bool SetPZ(InputPZ input);

        /// <summary>
        /// Pobiera faktury
        /// </summary>
        List<Documents.Invoice> GetInvoice();

        /// <summary>
        /// Pobiera Korekty
        /// </summary>
        List<Documents.Invoice> GetReturns();
         
        /// <summary>
        /// Pobiera paragony ze sklepu internetowego
        /// </summary>
        List<Documents.Order> GetReceipts();

        /// <summary>
        /// Document numbering series from the shop.
        /// </summary>
        List<Series> GetSeries();

        /// <summary>
        /// Fetches orders into CurrentOrders.
        /// </summary>
        bool Pobierz();

        /// <summary>
        /// Wysyła zamówienie
        /// </summary>
        /// <param name="dok">wejściowy oraz wyjściowe</param>
        /// <returns>Status załadowania - gotowy do wysłania</returns>
        bool Export(bralaVik.web.dok dok = null);

        /// <summary>
        /// Removes the given order.
        /// </summary>
        bool Remove(string doUsuniecia);


        /// <summary>
        /// Checks whether the number is already an order, optionally also in the ERP. The id
        /// narrows the match when given.
        /// </summary>
        ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null);

    }
}
