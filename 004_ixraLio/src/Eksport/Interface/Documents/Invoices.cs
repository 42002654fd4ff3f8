/*
 * Holds the shapes of an invoice list. Invoices carries a status string and an array of Invoice,
 * and each Invoice carries its Item lines. Invoice mixes snake_case fields for numbering, int
 * dates, totals, buyer data, correction and exchange details with PascalCase fields such as ErpId,
 * TypeDocId, FlagID and the OrderEmo document. Nullable members keep an absent value apart from
 * zero or false.
 */
using bralaVik;
using bralaVik.web;

namespace ixraLio.Eksport.Interface.Documents
{
    public class Invoices
    {
        public string status { get; set; }
        public Invoice[] invoices { get; set; }
    }

    public class Invoice
    {
        /// <summary>
        /// TypeDocInput is a plain int, so it reads 0 when unset, while TypeDocId beside it is
        /// nullable and can stay null.
        /// </summary>
        public int TypeDocInput { get; set; }
        public int? TypeDocId { get; set; }
        public string UserTypeName { get; set; }
        public bool? WithOutOrderEmo { get; set; }
        public int? InventoryEffect { get; set; }
        public int? EndState { get; set; }
        public int? IdFAZal { get; set; }
        public bool? IsFAZal { get; set; }
        public int FlagID { get; set; }
        public dok OrderEmo { get; set; }
        public int invoice_id { get; set; }
        public int? ErpId { get; set; }
        public int order_id { get; set; }
        public string type { get; set; }
        public string number { get; set; }
        public int year { get; set; }
        public int month { get; set; }
        public int sub_id { get; set; }
        public string postfix { get; set; }
        /// <summary>
        /// date_add, date_sell and date_pay_to are integers, not DateTime, so any conversion to a
        /// date happens in the caller.
        /// </summary>
        public int date_add { get; set; }
        public int date_sell { get; set; }
        public int date_pay_to { get; set; }
        public string currency { get; set; }
        public decimal total_price_brutto { get; set; }
        public decimal total_price_netto { get; set; }
        public string invoice_fullname { get; set; }
        public string invoice_company { get; set; }
        public string invoice_nip { get; set; }
        public string invoice_address { get; set; }
        public string invoice_city { get; set; }
        public string invoice_postcode { get; set; }
        public string invoice_country { get; set; }
        public string invoice_country_code { get; set; }
        public string seller { get; set; }
        public string payment { get; set; }
        /// <summary>
        /// correcting_to_invoice_id is a non-nullable int and reads 0 unless it is set.
        /// </summary>
        public int correcting_to_invoice_id { get; set; }
        public string correcting_reason { get; set; }
        public bool correcting_items { get; set; }
        public bool correcting_data { get; set; }
        public string exchange_currency { get; set; }
        /// <summary>
        /// exchange_rate is a nullable decimal, while exchange_date stays a plain string.
        /// </summary>
        public decimal? exchange_rate { get; set; }
        public string exchange_date { get; set; }
        public string exchange_info { get; set; }
        public string external_invoice_number { get; set; }
        public int? external_id { get; set; }    
        public Item[] items { get; set; }
        /// <summary>
        /// A newly constructed Invoice starts with an empty string here, not null.
        /// </summary>
        public string TypeDoc { get; set; } = string.Empty;
    }

    public class Item
    {
        public string sku { get; set; }
        public string ean { get; set; }
        public string unit { get; set; }
        public string name { get; set; }
        public decimal price_brutto { get; set; }
        public decimal price_netto { get; set; }
        /// <summary>
        /// A missing rate stays null, which is distinct from a rate of 0.
        /// </summary>
        public decimal? tax_rate { get; set; }
        public decimal quantity { get; set; }
        // What the invoices read from the ERP (sklep_invoice.GetERPInvoices) carry besides.
        public int? external_id { get; set; }
        public string gtu { get; set; }
        public string pkwiu { get; set; }
        public string prostaName { get; set; }
        /// <summary>
        /// rabat is non-nullable, so an item without one reads 0.
        /// </summary>
        public decimal rabat { get; set; }
    }
}
