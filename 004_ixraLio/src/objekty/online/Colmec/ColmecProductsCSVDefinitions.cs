/*
 * Carries one parsed product line: text codes and names, with stock and both prices held as
 * decimals.
 */
using System;
using System.Windows.Forms;

namespace ixraLio.objekty.online.Colmec
{
    class ColmecProductsCSVDefinitions
    {
        public String EAN { get; set; }
        public String Name { get; set; }
        public decimal Stock { get; set; }
        public decimal PriceNet { get; set; }
        public decimal PriceGross { get; set; }
        public String Producer { get; set; }
        public String Season { get; set; }
        public String Type { get; set; }
        public String Symbol { get; set; }
        public String PartNumber { get; set; }
        public String Cert { get; set; }
        public String Dot { get; set; }

        /// <summary>
        /// Empty adds a thirteenth table column, so a line ending in ";" still fits. Its value is
        /// never copied into objects.
        /// </summary>
        public String Empty { get; set; }
    }

}
