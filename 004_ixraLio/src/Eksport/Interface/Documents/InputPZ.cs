/*
 * Describes a PZ document that moves goods from one warehouse to another. Each side is given by
 * id, sku and name, and the goods are listed as PZItem lines with sku, ean, name and a decimal
 * quantity.
 */
using System.Collections.Generic;


namespace ixraLio.Eksport.Interface.Documents
{
    /// <summary>
    /// PZ
    /// </summary>
    public class InputPZ
    {
        public int id { get; set; }
        /// <summary>
        /// number starts as an empty string rather than null, while lines has no initializer and
        /// stays null until it is set.
        /// </summary>
        public string number { get; set; } = string.Empty;
        public int warehouse_to_id { get; set; }
        public string warehouse_to_sku { get; set; }
        public string warehouse_to { get; set; }
        public int warehouse_from_id { get; set; }
        public string warehouse_from_sku { get; set; }
        public string warehouse_from { get; set; }
        public string eorder { get; set; }
        public List<PZItem> lines { get; set; }
        
    }

    public class PZItem
    {
        public string sku { get; set; }
        public string ean { get; set; }
        public string name { get; set; }
        public decimal quantity { get; set; }
    }
}
