using System.Collections.Generic;
using lormeVan.Set.Faktury;

namespace lormeVan.Set.PZ
{
    /// <summary>
    /// The B2B settings of a shop: the two companies (tax ids, the source's company id), the
    /// payment forms each side uses and the document and price list to make.
    /// </summary>
    public class Dane
    {
        public bool Debug { get; set; }

        public int ShopId { get; set; }

        public bool One2One { get; set; }

        public string PriceList { get; set; } = string.Empty;

        public int DestinationPaymentId { get; set; }

        public int SourcePaymentId { get; set; }

        public int TypeDoc { get; set; } = 1;

        public string DeploymentsPath { get; set; } = string.Empty;

        public string DestinationTaxID { get; set; } = string.Empty;

        public string SourceTaxID { get; set; } = string.Empty;

        public int SourceCompanyId { get; set; }

        public List<ERPPayment> DestinationPayments { get; set; } = new List<ERPPayment>();

        public List<ERPPayment> SourcePayments { get; set; } = new List<ERPPayment>();
    }
}
