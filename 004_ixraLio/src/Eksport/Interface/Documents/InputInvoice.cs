using System;
using bralaVik.web;


namespace ixraLio.Eksport.Interface.Documents
{
    /// <summary>
    /// Invoice data passed to the ERP. It holds the source shop identifiers, the ERP settings that
    /// decide how it is registered, and the buyer company details.
    /// </summary>
    public class InputInvoice
    {
        /// <summary>
        /// Zawartość pliku faktury
        /// 
        /// </summary>
        public byte[] ContentFileWZ { get; set; }
        /// <summary>
        /// Tells the consumer which content to use, ContentFileWZ or ContentFile.
        /// </summary>
        public bool IsWZ { get; set; }
        /// <summary>
        /// <em>Czy to dokument korekcyjny</em>
        /// </summary>
        public bool IsCorrectionDocument { get; set; }
        /// <summary>
        /// magazyn z którego ma zostaś wydane towary (WZ)
        /// </summary>
        public int WarehouseId { get; set; }
        /// <summary>
        /// ID magazynu z którego ma zostać wydana faktura WZ
        /// </summary>
        public int WarehouseWZId { get; set; }
        /// <summary>
        /// Status korekcji
        ///1 -> niekorygowana,
        ///2 -> korygowana,
        ///3 -> korektywa
        /// </summary>
        public int CorrectingStatus { get; set; }
        /// <summary>
        /// Czy to dokument proformy
        /// </summary>
        public bool IsProforma { get; set; }
        /// <summary>
        /// Czy przy zmianie statusu goshopa na to zarejestrowaćwe WMS(ERP) proformę lub fakturę
        /// </summary>
        public bool OnlyStatus { get; set; }
        /// <summary>
        /// Jeżeli dokument jest w symbolu jakoś nazwana
        /// </summary>
        public int DokType { get; set; }
        /// <summary>
        /// Czy ustawić rozrachunek na 1
        /// </summary>
        public bool ChangeField2 { get; set; }
        /// <summary>
        /// Czy zamówienie ma być zarejestrowane jako faktura, czy jako proforma
        /// </summary>
        public bool AddInvoice { get; set; }
        /// <summary>
        /// Odpowiednia seria
        /// </summary>
        public int SeriesId { get; set; }
        /// <summary>
        /// Waluta w ERP
        /// </summary>
        public string currency { get; set; }
        /// <summary>
        /// Metoda płatności
        /// </summary>
        public string payment_method { get; set; }
        /// <summary>
        /// suma zamówienia
        /// </summary>
        public decimal sum { get; set; }
        /// <summary>
        /// Data wystawienia
        /// </summary>
        public DateTime invoice_date { get; set; }
        /// <summary>
        /// Data zapłaty
        /// </summary>
        public DateTime payment_date { get; set; }
        /// <summary>
        /// ID faktury
        /// </summary>
        public long invoice_id { get; set; }
        /// <summary>
        /// ID zamówienia
        /// </summary>
        public long order_id { get; set; }
        /// <summary>
        /// ID zamówienia
        /// </summary>
        public string order_GUID { get; set; }
        /// <summary>
        /// Numer zamówienia
        /// </summary>
        public string order_number { get; set; }
        /// <summary>
        /// Numer faktury 'orginal' z portalu z którego został zarejestrowana faktura
        /// </summary>
        public string invoice_number { get; set; }
        /// <summary>
        /// This starts empty rather than null, unlike the other strings in this class.
        /// </summary>
        public string DocumentWZ_Number { get; set; } = string.Empty;
        /// <summary>
        /// Zawartość pliku faktury
        /// 
        /// </summary>
        public byte[] ContentFile { get; set; }
        /// <summary>
        /// Status korekty <br/> 
        /// 1 - NOTKORY_TYP //niekorygowana <br/>
        /// 2 - ORGINAL //korygowana <br/>
        /// 3 - KOREKTA//korektywa <br/>
        /// </summary>
        public int OrderStatus { get; set; }
        /// <summary>
        /// <em>Nazwa firmy na fakturze</em>
        /// </summary>
        public string companyName { get; set; }
        /// <summary>
        /// <em>NIP firmy na fakturze</em>
        /// </summary>
        public string companyVatNumber { get; set; }
        /// <summary>
        /// <em>Miasto firmy na fakturze</em>
        /// </summary>
        public string companyCity { get; set; }
        /// <summary>
        /// <em>Kod miasta firmy na fakturze</em>
        /// </summary>
        public string companyCityCode { get; set; }
        /// <summary>
        /// <em>Stan firmy na fakturze</em>
        /// </summary>
        public string companyState { get; set; }
        /// <summary>
        /// <em>Ulica firmy na fakturze</em>
        /// </summary>
        public string companyStreet { get; set; }
        /// <summary>
        /// <em>ISO 2 firmy na fakturze</em>
        /// </summary>
        public string companyCountry { get; set; }
        /// <summary>
        /// <em>Email na fakturze</em>
        /// </summary>
        public string email { get; set; }


        /// <summary>
        /// Fields without descriptions. isPrePayment, invoice_paidSum and invoice_ERPID keep the
        /// value defaults false, 0 and 0 until they are set.
        /// </summary>
        public bool isPrePayment { get; set; }
        public decimal invoice_paidSum { get; set; }
        public int invoice_ERPID { get; set; }
        /// <summary>
        /// isInvoiceFromShop tells apart an invoice that came from the shop's own numbering from
        /// one created in the ERP.
        /// </summary>
        public bool isInvoiceFromShop { get; set; }
        public string document_name { get; set; }
    }

    /// <summary>
    /// Receipt data passed to the ERP. order_id is long, but receipt_id and ErpID are int.
    /// </summary>
    public class InputReceipt
    {
        public long order_id { get; set; }
        public int receipt_id { get; set; }
        /// <summary>
        /// ERP ID zarejestrowanego d9o.
        /// </summary>
        public int ErpID { get; set; }
        /// <summary>
        /// <variable>ERP ID zarejestrowanego d9o</variable>
        /// </summary>
        public string ErpNumber { get; set; }
        /// <summary>
        /// receipt_nr is the receipt number from the source, separate from ErpNumber.
        /// </summary>
        public string receipt_nr { get; set; }
        /// <summary>
        /// data wystawienia dokumentu
        /// </summary>
        public DateTime date { get; set; }
        /// <summary>
        /// Set when printing the receipt failed.
        /// </summary>
        public bool printer_error { get; set; }
        /// <summary>
        /// Status korekty <br/> 
        /// 1 - NOTKORY_TYP //niekorygowana <br/>
        /// 2 - ORGINAL //korygowana <br/>
        /// 3 - KOREKTA//korektywa <br/>
        /// </summary>
        public int OrderStatus { get; set; }
        /// <summary>
        /// Czy ustawić rozrachunek na 1
        /// </summary>
        public bool ChangeField2 { get; set; }
        /// <summary>
        /// Zawartość pliku faktury
        /// 
        /// </summary>
        public byte[] ContentFile { get; set; }

        /// <summary>
        /// suma zamówienia
        /// </summary>
        public decimal sum { get; set; }
        /// <summary>
        /// Nazwa paragonu
        /// </summary>
        public string document_name { get; set; }

        /// <summary>
        /// The order number as text, in addition to the numeric order_id.
        /// </summary>
        public string order_number { get; set; }
    }
}
