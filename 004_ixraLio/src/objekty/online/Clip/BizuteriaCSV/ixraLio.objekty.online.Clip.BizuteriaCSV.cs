/*
 * Holds one product record as string properties. Prices, quantities, codes and image paths all
 * stay text, so any conversion or checking happens wherever the record is used.
 */
namespace ixraLio.objekty.online.Clip.BizuteriaCSV
{
    public class Item
    {
        public string category { get; set; }
        public string name { get; set; }
        public string brand { get; set; }
        public string gender { get; set; }
        public string sku { get; set; }
        public string ean { get; set; }
        public string modell { get; set; }
        /// <summary>
        /// uvp, price, special_price and qty are strings, so a value such as "12,50" reaches
        /// callers unparsed and unchecked.
        /// </summary>
        public string uvp { get; set; }
        public string price { get; set; }
        public string special_price { get; set; }
        public string qty { get; set; }
        public string image { get; set; }
        public string schmuck_typ { get; set; }
        public string schmuck_material { get; set; }
        public string schmuck_farbe { get; set; }
        public string schmuck_grosse { get; set; }
        public string schmuck_besatz { get; set; }
        public string schmuck_verschluss { get; set; }
        public string lieferumfang { get; set; }
    }

}
