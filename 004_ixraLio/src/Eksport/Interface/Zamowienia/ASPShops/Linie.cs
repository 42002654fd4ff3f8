/*
 * Property bag for one document line, holding the product link, symbol, name, EAN, net, gross and
 * purchase prices, quantity, value, VAT as id, text and amount, unit as id and text, and a
 * description. Nothing here keeps these values consistent with each other.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.ASPShops
{
    public class Linie
    {
        public int dl_id { get; set; }
        public int dl_Dokument { get; set; }
        public int dl_Produkt { get; set; }
        public string dl_Symbol { get; set; }
        public string dl_Nazwa { get; set; }
        public decimal dl_CenaNetto { get; set; }
        public decimal dl_CenaBrutto { get; set; }
        public decimal dl_CenaZakupu { get; set; }
        /// <summary>
        /// Quantity is an int, so fractional quantities cannot be stored on a line.
        /// </summary>
        public int dl_Ilosc { get; set; }
        public decimal dl_Wartosc { get; set; }
        /// <summary>
        /// Nullable, unlike the other prices, so a missing original gross price stays null instead
        /// of becoming 0.
        /// </summary>
        public decimal? dl_CenaBruttoOrg { get; set; }
        public int dl_Vat { get; set; }
        public string dl_VatS { get; set; }
        public decimal dl_VatW { get; set; }
        public int dl_JM { get; set; }
        public string dl_JMs { get; set; }
        /// <summary>
        /// Nullable as well; code reading it has to handle null separately from a zero discount.
        /// </summary>
        public decimal? dl_Rabat { get; set; }
        public string dl_EAN { get; set; }
        public int dl_CzyUsluga { get; set; }
        public int dl_CzyUslugaJednorazowa { get; set; }
        public string dl_Opis { get; set; }
        public int cechy { get; set; }
    }
}
