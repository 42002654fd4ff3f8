namespace lormeVan.Set.Faktury
{
    /// <summary>
    /// The sales-document side of an ERP, as Fabryka.GetInvoice hands it out: Conn and Trans are
    /// the open session of an iConnection (Dane the settings it was opened with), ConnectionInfo
    /// the ERP's login for programs started apart.
    /// </summary>
    public interface IFaktura
    {
        object Conn { get; set; }

        object Trans { get; set; }

        Connection.Wejcie Dane { get; set; }

        Zamowienia.ConnectionInfo ConnectionInfo { get; set; }

        string ErrMsg { get; set; }

        Message AddInvoice(Invoice doc);

        Message AddReceipt(Invoice doc);

        Message PrintInvoice(IvoicePrintInput input);

        Message PrintReceipt(ReceiptPrintInput input);

        Message MakeKSeF(KSeFInput input);
    }
}
