/*
 * Document pairs the three auth_ fields with an eorder_number, id, number and an array of Product
 * items, each identified by name, code and ean.
 */
using System.Reflection;

namespace ixraLio.Eksport.Interface.Produkt.ASPShops.PZ
{
    [Obfuscation]
    public class Document
    {
        public string auth_user { get; set; }

        public string auth_pwd { get; set; }

        public string auth_token { get; set; }

        public string eorder_number { get; set; }

        public int id { get; set; }

        public string number { get; set; }

        /// <summary>
        /// An array, not a list, so it must be sized when built.
        /// </summary>
        public Product[] products { get; set; }
    }

    public class Product
    {
        public string name { get; set; }

        public string code { get; set; }

        /// <summary>
        /// Decimal quantity keeps fractions.
        /// </summary>
        public decimal quantity { get; set; }

        public string ean { get; set; }
    }
}
