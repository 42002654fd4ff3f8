/*
 * Describes one row of the standard stock file as nine string columns. A CsvHelper ClassMap binds
 * them to positions 0 to 8, so the file's column order, not its header names, decides which value
 * goes where. Prices, discount and the availability date stay as text; converting them is left to
 * the code that reads the items.
 */
using CsvHelper.Configuration;
using System;
using System.Linq;

namespace ixraLio.objekty.online.Schmith.StanyCSV
{
    public class Item
    {
        public string ean { get; set; }

        public string catalogue_number { get; set; }

        public string Producer { get; set; }

        public string storehouse_counter { get; set; }

        public string availbility_date { get; set; }

        public string Nazwa { get; set; }

        public string buy_price_netto { get; set; }

        public string buy_price_netto_vat { get; set; }

        public string discount { get; set; }
    }

    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.ean).Index(0);
            Map(m => m.catalogue_number).Index(1);
            Map(m => m.Producer).Index(2);
            Map(m => m.storehouse_counter).Index(3);
            Map(m => m.availbility_date).Index(4);
            Map(m => m.Nazwa).Index(5);
            Map(m => m.buy_price_netto).Index(6);
            Map(m => m.buy_price_netto_vat).Index(7);
            Map(m => m.discount).Index(8);
        }
    }

   
}
