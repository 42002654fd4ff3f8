/*
 * Document pairs the three auth_ fields with a source and a target warehouse, each given by name,
 * sku and id, plus its own number and id and a list of Line items with name, sku and quantity.
 */
using System.Reflection;

namespace ixraLio.Eksport.Interface.Produkt.ASPShops.MM
{
    using System.Collections.Generic;

    [Obfuscation]
    public class Document
    {
        public string auth_user { get; set; }

        public string auth_pwd { get; set; }

        public string auth_token { get; set; }

        public string warehouse_from { get; set; }

        public string warehouse_from_sku { get; set; }

        public int warehouse_from_id { get; set; }

        public string warehouse_to { get; set; }

        public string warehouse_to_sku { get; set; }

        public string number { get; set; }

        public int id { get; set; }

        public int warehouse_to_id { get; set; }

        /// <summary>
        /// Not initialized, so lines is null until assigned; adding to it first needs a new List.
        /// </summary>
        public List<Line> lines { get; set; }
    }

    public class Line
    {
        public string name { get; set; }

        public string sku { get; set; }

        /// <summary>
        /// Decimal, so fractional quantities are kept.
        /// </summary>
        public decimal qty { get; set; }

    }

}
