/*
 * Product snapshot attached to a line item: number, stock, tax id, closeout and topseller flags,
 * and an Option array.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    public class Payload
    {
        public bool isNew { get; set; }
        public decimal? stock { get; set; }
        public string taxId { get; set; }
        public object tagIds { get; set; }
        public Option[] options { get; set; }
        public string parentId { get; set; }
        /// <summary>
        /// A string here, unlike the DateTime? createdAt fields elsewhere; purchasePrices is
        /// likewise kept as raw text.
        /// </summary>
        public string createdAt { get; set; }
        public bool isCloseout { get; set; }
        public object releaseDate { get; set; }
        public string productNumber { get; set; }
        public object manufacturerId { get; set; }
        public string purchasePrices { get; set; }
        public bool markAsTopseller { get; set; }
    }

}
