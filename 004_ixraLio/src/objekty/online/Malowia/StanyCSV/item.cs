/*
 * CsvHelper mapping for the Malowia stock CSV: ItemMap binds columns by position, indexes 0 to 7,
 * to the Item properties, so column order must match and header names play no part. Every value
 * stays text, including price and quantity.
 */
using System;
using CsvHelper;
using CsvHelper.Configuration;


namespace ixraLio.objekty.online.Malowia.StanyCSV
{
    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.reference).Index(0);
            Map(m => m.product_name).Index(1);
            Map(m => m.manufacturer).Index(2);
            Map(m => m.EAN).Index(3);
            Map(m => m.available).Index(4);
            Map(m => m.price).Index(5);
            Map(m => m.suggested_price).Index(6);
            Map(m => m.quantity_available).Index(7);
        }
    }

    public class Item
    {
        public string reference { get; set; }
        public string product_name { get; set; }
        public string manufacturer { get; set; }
        public string EAN { get; set; }
        public string available { get; set; }
        public string price { get; set; }
        public string suggested_price { get; set; }
        public string quantity_available { get; set; }
    }
}
