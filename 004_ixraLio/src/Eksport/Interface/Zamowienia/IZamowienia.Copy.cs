using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Eksport.Interface.Documents;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Contract for a shop connector: order download, existence check, invoice and receipt
    /// exchange, and order export.
    /// </summary>
    interface IZamowienia
    {
        #region Właściwości

        /// <summary>
        /// Dane wyjściowe.
        /// Zwracane są z metod
        /// </summary>
        output Wyjscie { get; set; }

        /// <summary>
        /// Checks whether an order already exists in the current orders or the ERP; an Id of 0 on
        /// the result means it was not found.
        /// </summary>
        ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null);

        List<EventLogHelper> evLog { get; set; }

        List<ixraLio.Data.zamowienia> CurrentOrders { get; set; }

        List<Eksport.Interface.Documents.ERPOrders> ErpOrders { get; set; }

        #endregion

        #region faktury / paragony

        List<Series> GetSeries();

        bool IsReceipts();

        bool IsInvoice();

        bool IsAddInvoice();

        /// <summary>
        /// Wykorzystanie funkcji powoduje, że zostanie tylko i wyłącznie jedna faktura w sklepie internetowym wystawiona lub będzie edycja danych faktury. Uwaga, jeżeli wystawiana jest korekta, wtedy wykorzystać dwie funkcje AddInvoice true potem num.
        /// </summary>
        bool SetInvoice(InputInvoice input);

        /// <summary>
        /// Sends a receipt number for an order and returns true only when the service accepts it.
        /// </summary>
        bool SetReceipt(InputReceipt input);

        List<Order> GetReceipts();

        List<Invoice> GetInvoice();
        #endregion

        /// <summary>
        /// Downloads orders into Wyjscie.
        /// </summary>
        bool Pobierz();

        /// <summary>
        /// Sends an ERP document to the shop as an order.
        /// </summary>
        bool Export(dok dok = null);

        bool Remove(string doUsuniecia);
    }
}
