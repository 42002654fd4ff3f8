/*
 * Describes one price-list row as six text properties and maps each one to the CSV header spelled
 * like the property, so CsvHelper can fill one Cennik per row.
 */
using CsvHelper.Configuration;
using System.Security;

namespace ixraLio.objekty.online.Portwest.DefinicjeNew
{
    public class Cennik
    {
        public string ProductRange { get; set; }
        public string ProductGroup { get; set; }
        public string Style { get; set; }
        public string ItemCode { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// Price stays text next to Currency, so any numeric parsing is left to the reader of the
        /// record.
        /// </summary>
        public string Price { get; set; }
    }

    public sealed class CennikMap : ClassMap<Cennik>
    {
        public CennikMap()
        {
            Map(m => m.ProductRange).Name("ProductRange");
            Map(m => m.ProductGroup).Name("ProductGroup");
            Map(m => m.Style).Name("Style");
            Map(m => m.ItemCode).Name("ItemCode");
            Map(m => m.Currency).Name("Currency");
            Map(m => m.Price).Name("Price");
        }
    }
}
