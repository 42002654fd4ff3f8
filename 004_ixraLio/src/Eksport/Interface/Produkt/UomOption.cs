/*
 * Describes one unit-of-measure option of a product, with per-unit weight, prices and volume. The
 * nullable numbers let a value stay unset instead of reading as zero.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt
{
    public class UomOption
    {
        public bool IsDecimal { get; set; }

        public int ProductId { get; set; }

        public decimal? UnitWeight { get; set; }

        public decimal? UnitNetPrice { get; set; }

        public decimal? UnitGrossPrice { get; set; }

        public decimal? UnitsPerParentUom { get; set; }

        public decimal? GrossAmount { get; set; }

        public decimal? NetAmount { get; set; }

        public string UomName { get; set; }

        public string UomSymbol { get; set; }

        public decimal? Volume { get; set; }

        /// <summary>
        /// The volume strings start empty rather than null, unlike UomName and UomSymbol.
        /// </summary>
        public string VolumeUnit { get; set; } = string.Empty;

        public string VolumeSKU { get; set; } = string.Empty;

    }
}
