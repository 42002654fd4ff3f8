using System.Collections.Generic;

namespace lormeVan.Set.Faktury
{
    /// <summary>
    /// Which invoice to print (IdDokumentu) and how: the template, the printer, retail or not
    /// (IsDetal, see Detal), an order or a correction.
    /// </summary>
    public class IvoicePrintInput
    {
        public int IdDokumentu { get; set; }

        public string InvoiceNumber { get; set; } = string.Empty;

        public string PrintName { get; set; } = string.Empty;

        public List<WzorzecWydruku> WybranyWzorzec { get; set; }

        public int IsDetal { get; set; }

        public bool IsOrder { get; set; }

        public bool IsCorrectionDocument { get; set; }

        public bool IsFUE { get; set; }

        public string Currency { get; set; } = string.Empty;

        public int IdRaportu { get; set; }

        public int IdRaportuWZ { get; set; }

        public int IdUstawienia { get; set; }

        public int IdFirmy { get; set; }

        public int IdMagazynu { get; set; }

        public int IdUzytkownika { get; set; }

        public string NumerWZ { get; set; } = string.Empty;

        public int WZId { get; set; }

        public int SUId { get; set; }

        public string AppPath { get; set; } = string.Empty;

        public string PDFPath { get; set; } = string.Empty;

        public string WindowsUserName { get; set; } = string.Empty;

        public bool DebugPrint { get; set; }
    }

    /// <summary>
    /// Which receipt to fiscalise (DokId) on which fiscal device of the ERP (Printer), waiting
    /// Time milliseconds between polls, and where to print its copy. The SQL ERPs' screens also hand
    /// on the receipt's lines, its payment on the device, the buyer's tax id, the device's make
    /// and the receipt's number.
    /// </summary>
    public class ReceiptPrintInput
    {
        public int DokId { get; set; }

        public int Printer { get; set; }

        public int Time { get; set; }

        public string PrintName { get; set; } = string.Empty;

        public int ReceiptType { get; set; }

        public List<WzorzecWydruku> WybranyWzorzec { get; set; }

        public bool IsDetailInvoice { get; set; }

        public List<FiscalLines> Lines { get; set; }

        public string PaymentFiscalId { get; set; }

        public string PaymentFiscalName { get; set; }

        public string NIP { get; set; }

        public int BrandDevice { get; set; }

        public string NumberReceipt { get; set; }
    }

    /// <summary>
    /// A document to send to KSeF, the national e-invoice system.
    /// </summary>
    public class KSeFInput
    {
        public int DokumentId { get; set; }

        public int FirmaId { get; set; }

        public int UserId { get; set; }

        public string TAXID { get; set; } = string.Empty;

        public bool SendToKsef { get; set; }

        public bool SendDetalToKsef { get; set; }

        public int RodzajFakturyKsef { get; set; }

        public int MaxSendAttemptstoKsef { get; set; }

        public bool ErrorLogCmd { get; set; }
    }

    /// <summary>
    /// A custom flag (FlagID) to give a document: TypeDocument 16 an order, 2 or 21 a sales document.
    /// </summary>
    public class FlagInput
    {
        public int FlagID { get; set; }

        public int TypeDocument { get; set; }

        public int DocumentId { get; set; }
    }
}
