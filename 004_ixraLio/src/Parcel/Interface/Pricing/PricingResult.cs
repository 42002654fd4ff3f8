using System.Collections.Generic;

namespace ixraLio.Parcel.Interface.Pricing
{
    /// <summary>
    /// Wynik porównania cen jednego przewoźnika: Result false z Message, gdy wyceny nie ma.
    /// </summary>
    public class PricingResult
    {
        public bool Result { get; set; }
        public string Message { get; set; } = string.Empty;
        public List<PricingOffer> Offers { get; set; } = new List<PricingOffer>();
    }

    /// <summary>
    /// Jedna oferta (wiersz okna ComparePrices). SKU wiąże ją z typem dostawy (Shipping.DeliveryTypes),
    /// którego Id trafia do TemplateID.
    /// </summary>
    public class PricingOffer
    {
        public Shipping.Curriers Currier { get; set; }
        public string Supplier { get; set; }
        public string Name { get; set; }
        public string SKU { get; set; }
        public decimal PriceNet { get; set; }
        public decimal PriceGross { get; set; }
        public int? TemplateID { get; set; }
    }
}
