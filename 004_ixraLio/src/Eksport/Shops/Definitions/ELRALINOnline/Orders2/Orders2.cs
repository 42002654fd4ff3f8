/*
 * A second set of company order classes under a Response that wraps a list of orders; against the
 * Orders shapes, the types are stricter, with Guid GUID, nullable int CompanyId and nullable date
 * ValidDate, and the license carries fsoft_ ids instead of prices.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Orders2
{
    /// <summary>
    /// The orders arrive wrapped in this object's Orders list, not as a bare array.
    /// </summary>
    public class Response
    {
        public List<CompanyOrderViewModel> Orders { get; set; }
    }

    public class CompanyOrderViewModel
    {
        public int Id { get; set; }
        /// <summary>
        /// A Guid here, where the Orders classes use a string, so text that is not a valid GUID
        /// fails when read into this type.
        /// </summary>
        public Guid GUID { get; set; }
        /// <summary>
        /// Nullable int, so an order without a company keeps null instead of 0.
        /// </summary>
        public int? CompanyId { get; set; }
        public DateTime Date { get; set; }
        public bool Completed { get; set; }
        public decimal NetAmount { get; set; }
        public decimal GrossAmount { get; set; }
        public decimal VATAmount { get; set; }
        public bool Invoice { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime? ValidDate { get; set; }
        public Company Company { get; set; }
        public List<CompanyOrderLineViewModel> CompanyOrderLines { get; set; }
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

    public class CompanyOrderLineViewModel
    {
        public int Id { get; set; }
        /// <summary>
        /// OrderID, PriceListID and LicenseID are nullable here, unlike the plain ints in the
        /// Orders line type.
        /// </summary>
        public int? OrderID { get; set; }
        public int? PriceListID { get; set; }
        public string Name { get; set; }
        public decimal Qty { get; set; }
        public decimal NetPrice { get; set; }
        public decimal GrossPrice { get; set; }
        /// <summary>
        /// VATRate may be null, so reading it needs a null check before use in arithmetic.
        /// </summary>
        public decimal? VATRate { get; set; }
        public string VATSymbol { get; set; }
        public string Currency { get; set; }
        public int? LicenseID { get; set; }
        public bool IsLicense { get; set; }
        public int EmoId { get; set; }
        public LicenseViewModel License { get; set; }
        /// <summary>
        /// Declared virtual, so a derived class may override it.
        /// </summary>
        public virtual Software Software { get; set; }
    }

    public class LicenseViewModel
    {
        /// <summary>
        /// The license links to company and software through the nullable fsoft_Company and
        /// fsoft_Software ids.
        /// </summary>
        public int fsoft_Id { get; set; }
        public int? fsoft_Company { get; set; }
        public int? fsoft_Software { get; set; }
        public string Key { get; set; }
        public string License { get; set; }
        public string Url { get; set; }
        public DateTime Registration { get; set; }
        public DateTime ActiveUntil { get; set; }
        public bool Active { get; set; }
        public bool Commercial { get; set; }
    }

    public class Software
    {
        public int soft_Id { get; set; }
        public string soft_Code { get; set; }
        public string soft_Name { get; set; }
        public string soft_Version { get; set; }
        public bool soft_Active { get; set; }
        public int? soft_Product { get; set; }
        public int? soft_ProductPartner { get; set; }
        public int? soft_Install { get; set; }
        public int? soft_Renewal { get; set; }
        public int? soft_RenewalPartner { get; set; }
        public int? soft_Distributor { get; set; }
        public int? soft_AddService { get; set; }
        public int? soft_Transfer { get; set; }
    }
}
