/*
 * mmItem holds one line's order identifiers, a symbol, ilosc and pozostalo amounts and an AlwaysMM
 * flag, while mmMagazyn pairs mag_Id and mag_Nazwa with netto and brutto amounts.
 */
using System;

namespace calbetro.SharedCode.webAPI.Warehouse
{
    public class mmItem
    {
        public string Magazyn { get; set; } = string.Empty;
        public bool AlwaysMM { get; set; }
        public long Id { get; set; }
        public string NumerZam { get; set; } = string.Empty;
        public string Guid { get; set; } = string.Empty;
        public string OrderId { get; set; } = string.Empty;
        public string symbol { get; set; }
        public decimal ilosc { get; set; }
        public decimal pozostalo { get; set; }


        /// <summary>
        /// symbol has no initializer, so this sets it to an empty string, and the other assignments
        /// repeat existing defaults.
        /// </summary>
        public mmItem()
        {
            this.Id = 0;
            this.pozostalo = 0;
            this.ilosc = 0;
            this.symbol = "";
            this.NumerZam = "";
        }
    }

    public class mmMagazyn
    {
        public int mag_Id { get; set; }
        public string mag_Nazwa { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to "0", not to an empty string as in mmItem.
        /// </summary>
        public string NumerZam { get; set; } = "0";
        public string Guid = string.Empty;
        public string OrderId = string.Empty;
        public decimal netto { get; set; }
        public decimal brutto { get; set; }
    }
}
