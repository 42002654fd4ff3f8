/*
 * CsvHelper map that binds Koff product CSV headers to Item properties by their exact header text,
 * so a renamed header in the feed no longer matches its property.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.Koff.DuzyCSV
{
    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.KOFF_title).Name("KOFF title");
            Map(m => m.Retail_title).Name("Retail title");
            Map(m => m.EAN).Name("EAN");
            // By its header, this is the price without VAT; the VAT rate arrives separately in
            // VATRate.
            Map(m => m.Price).Name("Price (vat excl)");
            Map(m => m.VATRate).Name("VAT rate");
            Map(m => m.Me).Name("ME");
            Map(m => m.SKU).Name("SKU");
            Map(m => m.Availability).Name("Availability");
            Map(m => m.Stock).Name("Stock");
            Map(m => m.New).Name("New");
            Map(m => m.Images).Name("Images");
            Map(m => m.Brand).Name("Brand");
            Map(m => m.Compatibility).Name("Compatibility");
            // The header text here is "Old EAN", while the stock file's map expects "OLD EAN".
            Map(m => m.OldEAN).Name("Old EAN");
            Map(m => m.RRP).Name("RRP");
        }
    }
}
