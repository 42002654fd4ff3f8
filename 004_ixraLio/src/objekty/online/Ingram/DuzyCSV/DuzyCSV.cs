/*
 * Describes one row of a CSV product list for CsvHelper. Item holds every column as a string, and
 * ItemMap binds each property to a fixed column position. Reading therefore depends on column
 * order, not on header names.
 */
using System;
using System.Linq;

namespace ixraLio.objekty.online.Ingram.DuzyCSV
{
    /// <summary>
    /// No numeric parsing happens in this class, so prices, stock counts and the EAN keep exactly
    /// the text the file contains, including its decimal separator.
    /// </summary>
    public class Item
    {
        public string p_id { get; set; }
        public string p_pn { get; set; }
        public string p_name { get; set; }
        public string v_name { get; set; }
        public string l_price { get; set; }
        public string price { get; set; }
        public string currency { get; set; }
        public string stockFree { get; set; }
        public string stockRez { get; set; }
        public string inDeliveryFree { get; set; }
        public string inDeliveryRez { get; set; }
        public string cats_id { get; set; }
        public string spPrice { get; set; }
        public string spLimit { get; set; }
        public string spMultiplicity { get; set; }
        public string imStock { get; set; }
        public string eancode { get; set; }
        public string finalPrice { get; set; }







    }

    public sealed class ItemMap : CsvHelper.Configuration.ClassMap<Item>
    {
        public ItemMap()
        {
            // Indexes are zero-based and run from 0 to 17 in the order the properties are
            // declared. A column inserted into the file shifts every later field. For example, a
            // new column at position 5 would put the currency text into price.
            Map(m => m.p_id, true).Index(0);
            Map(m => m.p_pn, true).Index(1);
            Map(m => m.p_name, true).Index(2);
            Map(m => m.v_name, true).Index(3);
            Map(m => m.l_price, true).Index(4);
            Map(m => m.price, true).Index(5);
            Map(m => m.currency, true).Index(6);
            Map(m => m.stockFree, true).Index(7);
            Map(m => m.stockRez, true).Index(8);
            Map(m => m.inDeliveryFree, true).Index(9);
            Map(m => m.inDeliveryRez, true).Index(10);
            // The same cats_id column is at position 0 in the category CSV map, which links
            // product rows to category rows.
            Map(m => m.cats_id, true).Index(11);
            Map(m => m.spPrice, true).Index(12);
            Map(m => m.spLimit, true).Index(13);
            Map(m => m.spMultiplicity, true).Index(14);
            Map(m => m.imStock, true).Index(15);
            Map(m => m.eancode, true).Index(16);
            // The highest index is 17, so a complete row has 18 columns.
            Map(m => m.finalPrice, true).Index(17);

        }
    }







}
