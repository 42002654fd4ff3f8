/*
 * Declares the row shape for the large CSV feed and a CsvHelper map that binds each of its 36
 * string properties to a fixed column position. Every value is kept as raw text, so fields such as
 * price or parameter_priority are not parsed or checked when a row is read. Columns are matched by
 * index, not by header name, so the file's column order alone defines which cell lands in which
 * property.
 */
using CsvHelper.Configuration;
using System;
using System.Linq;

namespace ixraLio.objekty.online.Corsan.DuzyCSV
{
    /// <summary>
    /// One instance per CSV row; because all members are strings, cells are taken as text without
    /// any type conversion and interpretation is left to later code.
    /// </summary>
    public class Item
    {
        public string product_id { get; set; }
        public string product_codes { get; set; }
        public string taxcode { get; set; }
        public string code_displayed_in_product_tab { get; set; }
        public string producer_id { get; set; }
        public string producer_name { get; set; }
        public string category_id { get; set; }
        public string category_name { get; set; }
        public string currency { get; set; }
        public string price { get; set; }
        public string product_name { get; set; }
        public string product_desc { get; set; }
        public string promotion { get; set; }
        public string discount { get; set; }
        public string distinguished { get; set; }
        public string special { get; set; }
        public string parameters { get; set; }
        public string parameter_id { get; set; }
        public string parameter_name { get; set; }
        public string parameter_priority { get; set; }
        public string parameter_type { get; set; }
        public string parameter_distinction { get; set; }
        public string parameter_group_distinction { get; set; }
        public string parameter_projector_hide { get; set; }
        public string parameter_auction_template_hide { get; set; }
        public string parameter_value_ID { get; set; }
        public string parameter_value_name { get; set; }
        public string parameter_value_priority { get; set; }
        public string URL { get; set; }
        public string Images { get; set; }
        public string code_producer { get; set; }
        public string group_id { get; set; }
        public string group_name { get; set; }
        public string name_in_group { get; set; }
        public string category_IdoSell_ID { get; set; }
        public string category_idosell_name { get; set; }
    }

    /// <summary>
    /// Positional map in which property order follows the file's column order starting at 0; the -1
    /// passed as Index's second argument is CsvHelper's end index meaning no range, so each
    /// property takes exactly one column.
    /// </summary>
    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            // For a row whose first three cells are 123;ABC;23, product_id gets "123",
            // product_codes "ABC" and taxcode "23".
            Map(m => m.product_id).Index(0,-1);
            Map(m => m.product_codes).Index(1, -1);
            Map(m => m.taxcode).Index(2, -1);
            Map(m => m.code_displayed_in_product_tab).Index(3, -1);
            Map(m => m.producer_id).Index(4, -1);
            Map(m => m.producer_name).Index(5, -1);
            Map(m => m.category_id).Index(6, -1);
            Map(m => m.category_name).Index(7, -1);
            Map(m => m.currency).Index(8, -1);
            Map(m => m.price).Index(9, -1);
            Map(m => m.product_name).Index(10, -1);
            Map(m => m.product_desc).Index(11, -1);
            Map(m => m.promotion).Index(12, -1);
            Map(m => m.discount).Index(13, -1);
            Map(m => m.distinguished).Index(14, -1);
            Map(m => m.special).Index(15, -1);
            // The parameter fields occupy columns 16 to 27; a column inserted earlier in the file
            // would shift every later index and bind neighbouring values to the wrong properties.
            Map(m => m.parameters).Index(16, -1);
            Map(m => m.parameter_id).Index(17, -1);
            Map(m => m.parameter_name).Index(18, -1);
            Map(m => m.parameter_priority).Index(19, -1);
            Map(m => m.parameter_type).Index(20, -1);
            Map(m => m.parameter_distinction).Index(21, -1);
            Map(m => m.parameter_group_distinction).Index(22, -1);
            Map(m => m.parameter_projector_hide).Index(23, -1);
            Map(m => m.parameter_auction_template_hide).Index(24, -1);
            Map(m => m.parameter_value_ID).Index(25, -1);
            Map(m => m.parameter_value_name).Index(26, -1);
            Map(m => m.parameter_value_priority).Index(27, -1);
            Map(m => m.URL).Index(28, -1);
            Map(m => m.Images).Index(29, -1);
            Map(m => m.code_producer).Index(30, -1);
            Map(m => m.group_id).Index(31, -1);
            Map(m => m.group_name).Index(32, -1);
            Map(m => m.name_in_group).Index(33, -1);
            Map(m => m.category_IdoSell_ID).Index(34, -1);
            Map(m => m.category_idosell_name).Index(35, -1);
        }
    }
}
