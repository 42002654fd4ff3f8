/*
 * Holds data only and has no methods. Every string defaults to empty except
 * SymbolWymuszonegoKontrahenta, and Customer, Lines, CurrentPaymens and PolaWlasne start as new
 * empty objects, so code reading a freshly made instance finds them non-null. Wzorce,
 * WzorceReceipt, evLog and the nullable ErpId, OrderID and InvoiceDate stay null until set. An
 * IFaktura implementation takes it through AddInvoice or AddReceipt.
 */
using System;
using System.Collections.Generic;
using bralaVik.Helpers.New;

namespace lormeVan.Set.Faktury
{
    /// <summary>
    /// A shop document to issue in the ERP (an invoice, a receipt, or the other kinds of
    /// IsAdditionalType) with its buyer, lines, payment and the ERP settings that shape it
    /// (warehouse, branch, category, price level, stock effect). The documents program reads a
    /// JSON list of these.
    /// </summary>
    public class Invoice
    {
        public int InvoiceId { get; set; }

        public string Numer { get; set; } = string.Empty;

        public string NumerSklepowyFaktury { get; set; } = string.Empty;

        public string NumerSklepowyZamowienia { get; set; } = string.Empty;

        /// <summary>
        /// Nullable like OrderID, so an unset ERP id reads as null rather than 0.
        /// </summary>
        public int? ErpId { get; set; }

        public int? OrderID { get; set; }

        public int IdFAZal { get; set; }

        public int CurrentWZ { get; set; }

        /// <summary>
        /// Stored as an int and compared with AdditionalTypeEnum by number, so a value like 12
        /// stands for MM while 0, which no enum member has, is the plain invoice.
        /// </summary>
        public int IsAdditionalType { get; set; }

        public bool IsRetailInvoice { get; set; }

        public bool IsDetal { get; set; }

        /// <summary>
        /// The int form of the ReceiptType enum: 0 is Normal, 1 is Personal.
        /// </summary>
        public int ReceiptType { get; set; }

        /// <summary>
        /// A plain decimal set by the caller; nothing in this class checks it against the sum of
        /// Lines.
        /// </summary>
        public decimal Total { get; set; }

        public string Currency { get; set; } = string.Empty;

        public string Country { get; set; } = string.Empty;

        public bool CenyNetto { get; set; }

        public bool KrajowawWalucie { get; set; }

        /// <summary>
        /// A document-level tax id kept apart from Customer.TAXID; nothing here keeps the two
        /// equal.
        /// </summary>
        public string TAXID { get; set; } = string.Empty;

        public Customer Customer { get; set; } = new Customer();

        public List<Lines> Lines { get; set; } = new List<Lines>();

        public string Payment { get; set; } = string.Empty;

        public int PaymentId { get; set; }

        public int DefaultPayment { get; set; }

        public string TransakcjaPlatnosc { get; set; } = string.Empty;

        public List<ERPPayment> CurrentPaymens { get; set; } = new List<ERPPayment>();

        public int Magazyn { get; set; }

        public int MagazynDocelowy { get; set; }

        public int Oddzial { get; set; }

        public int Category { get; set; }

        public bool InvoiceOrderCategory { get; set; }

        public int PriceId { get; set; }

        public int SkutekMagazynowy { get; set; }

        public int FirmaId { get; set; }

        public int UserId { get; set; }

        public int PracownikId { get; set; }

        public int RachunekId { get; set; }

        public string UserTypeName { get; set; } = string.Empty;

        public string ManualNumber { get; set; } = string.Empty;

        public bool NumeracjaReczna { get; set; }

        public bool IsIndependent { get; set; }

        public string Miejscowosc { get; set; } = string.Empty;

        /// <summary>
        /// Nullable, so a document without a date stays distinct from one dated DateTime.MinValue.
        /// </summary>
        public DateTime? InvoiceDate { get; set; }

        public string Message { get; set; } = string.Empty;

        public string Uwaga { get; set; } = string.Empty;

        public string PowodKorekty { get; set; } = string.Empty;

        public List<UwagiPolaWlasne> PolaWlasne { get; set; } = new List<UwagiPolaWlasne>();

        public bool BlockDocumentsiIfProductNotExist { get; set; }

        public bool SearchEAN { get; set; }

        public bool SearchHandlowy { get; set; }

        public bool AddFieldToWZ { get; set; }

        public bool AddSU2WZ { get; set; }

        public bool InvoiceCheckOrderLinesCount { get; set; }

        /// <summary>
        /// SendToKsef, SendDetalToKsef, RodzajFakturyKsef, MaxSendAttemptstoKsef, TAXID, FirmaId,
        /// UserId and ErrorLogCmd share their names and types with KSeFInput's fields.
        /// </summary>
        public bool SendToKsef { get; set; }

        public bool SendDetalToKsef { get; set; }

        public int RodzajFakturyKsef { get; set; }

        public int MaxSendAttemptstoKsef { get; set; }

        public int FiscalDevice { get; set; }

        public int TimeReceipt { get; set; }

        public string ReceiptPrinter { get; set; } = string.Empty;

        public string PrinterName { get; set; } = string.Empty;

        public List<WzorzecWydruku> Wzorce { get; set; }

        public List<WzorzecWydruku> WzorceReceipt { get; set; }

        public bool ErrorLogCmd { get; set; }

        public EventLogHelper evLog { get; set; }

        public string SymbolWymuszonegoKontrahenta { get; set; }
    }
}
