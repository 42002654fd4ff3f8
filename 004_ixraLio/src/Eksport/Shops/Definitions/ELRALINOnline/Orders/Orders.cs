/*
 * Data classes for a company order: the order holds its amounts, dates and invoice data, one
 * Company, and an array of order lines, each with prices, VAT, currency, an optional license and
 * the software it relates to.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Orders
{
    public class CompanyOrderViewModel
    {
        public int Id { get; set; }
        public String GUID { get; set; }
        public string ExtensionOrder { get; set; }
        /// <summary>
        /// Typed as object, so it accepts whatever JSON value arrives, number, string or null, and
        /// readers must check its runtime type.
        /// </summary>
        public object CompanyId { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// Nullable, so an unpaid order can leave PayDate empty, whereas Date is always set.
        /// </summary>
        public DateTime? PayDate { get; set; }
        public bool Completed { get; set; }
        public decimal NetAmount { get; set; }
        public decimal GrossAmount { get; set; }
        public decimal VATAmount { get; set; }
        public bool Invoice { get; set; }
        public int? State { get; set; }
        /// <summary>
        /// InvoiceNumber is a plain string that stays null when not given, independent of the
        /// Invoice flag.
        /// </summary>
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// Like CompanyId, ValidDate is an untyped object rather than a date.
        /// </summary>
        public object ValidDate { get; set; }
        /// <summary>
        /// Company fields keep their fir_ prefixed names as they stand.
        /// </summary>
        public Company Company { get; set; }
        public Companyorderline[] CompanyOrderLines { get; set; }
    }
    
    public class Company
    {
        public int fir_Id { get; set; }
        public string fir_Nazwa { get; set; }
        public string fir_NIP { get; set; }
        public string fir_Adres { get; set; }
        public string fir_Kod { get; set; }
        public string fir_Miasto { get; set; }
        public string fir_Telefon { get; set; }
        public string fir_Mail { get; set; }
        public bool fir_Partner { get; set; }
        public bool fir_Reseller { get; set; }
        public bool fir_Newsletter { get; set; }
        public bool fir_EU { get; set; }
        public string fir_GUID { get; set; }
    }
    
    public class Companyorderline
    {
        public int Id { get; set; }
        public int OrderID { get; set; }
        public int PriceListID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Qty is decimal, so fractional quantities are possible.
        /// </summary>
        public decimal Qty { get; set; }
        public decimal NetPrice { get; set; }
        public decimal GrossPrice { get; set; }
        public decimal VATRate { get; set; }
        public string VATSymbol { get; set; }
        public string Currency { get; set; }
        public int LicenseID { get; set; }
        public bool IsLicense { get; set; }
        public bool IsService { get; set; }
        public int EmoId { get; set; }
        /// <summary>
        /// PriceList is an untyped object; its content is not read through these classes.
        /// </summary>
        public object PriceList { get; set; }
        public LicenseViewModel License { get; set; }
        public Software Software { get; set; }
    }
    
    public class LicenseViewModel
    {
        /// <summary>
        /// Here Software is just a string on the license, while each order line holds a full
        /// Software object.
        /// </summary>
        public string Software { get; set; }
        public string Key { get; set; }
        public string License { get; set; }
        public string Url { get; set; }
        public DateTime Registration { get; set; }
        public DateTime ActiveUntil { get; set; }
        public bool Active { get; set; }
        public bool Commercial { get; set; }
        public string GUID { get; set; }
        public decimal Price { get; set; }
        public decimal PricePromo { get; set; }
        public bool Promo { get; set; }
    }
    
    public class Software
    {
        public int soft_Id { get; set; }
        public string soft_Code { get; set; }
        public string soft_Name { get; set; }
        public string soft_Version { get; set; }
        public bool soft_Active { get; set; }
        /// <summary>
        /// The nullable int fields stay null when a value is not given.
        /// </summary>
        public int? soft_Product { get; set; }
        public int? soft_ProductPartner { get; set; }
        public int? soft_Install { get; set; }
        public int? soft_Renewal { get; set; }
        public int? soft_RenewalPartner { get; set; }
        public int? soft_Distributor { get; set; }
        public int? soft_AddService { get; set; }
        public int? soft_Transfer { get; set; }
        /// <summary>
        /// This type has a nullable soft_IsModule flag that the Orders2 Software type lacks.
        /// </summary>
        public bool? soft_IsModule { get; set; }
    }


}
