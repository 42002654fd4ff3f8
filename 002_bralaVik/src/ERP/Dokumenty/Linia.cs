using System.Collections.Generic;

namespace bralaVik.ERP.Dokumenty
{
    /// <summary>
    /// A line of an ERP document the program builds from a shop's order or invoice: the ERP
    /// product, quantity and unit, prices and VAT, and the set it comes from.
    /// </summary>
    public class Linia
    {
        public int Id { get; set; }
        public int Order { get; set; }

        /// <summary>
        /// Shop id of the product.
        /// </summary>
        public int Produkt { get; set; }

        /// <summary>
        /// Id of the product in the ERP.
        /// </summary>
        public int erpId { get; set; }

        public int Company { get; set; }
        public int Warehouse { get; set; }
        public int Aukcja { get; set; }
        public string Symbol { get; set; }
        public string EAN { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string ShortDescription { get; set; }
        public string Producent { get; set; }
        public string Lokalizacja { get; set; }
        public decimal Ilosc { get; set; }
        public int JM { get; set; }
        public string JMs { get; set; }
        public decimal CenaNetto { get; set; }
        public decimal CenaBrutto { get; set; }
        public decimal CenaZakupu { get; set; }
        public decimal Wartosc { get; set; }
        public decimal Rabat { get; set; }
        public int Vat { get; set; }
        public string VatS { get; set; }

        /// <summary>
        /// VAT rate as a fraction (0.23).
        /// </summary>
        public decimal VatW { get; set; }

        public decimal Waga { get; set; }
        public bool CzyUsluga { get; set; }
        public bool CzyUslugaJednorazowa { get; set; }
        public bool CzyWirtualny { get; set; }
        public bool CzyKomplet { get; set; }
        public bool IsDelivery { get; set; }
        public bool IsZamiennik { get; set; }

        /// <summary>
        /// A line left out of the document.
        /// </summary>
        public bool Pomin { get; set; }

        /// <summary>
        /// Symbol of the set the line was split from.
        /// </summary>
        public string SKUKomplet { get; set; }

        public Atrybuty Atrybut { get; set; }
        public List<Linia> ERPZestaw { get; set; }
        public List<bralaVik.web.Zestaw> Zestaw { get; set; }
        public List<AktualnyStanMagazyn> AktualnyStanMagazynowy { get; set; }
        public List<WspolczynnikRotacji> WspolczynnikRotacji { get; set; }

        /// <summary>
        /// The line as the program's order log keeps it: product, symbol, quantity and gross price.
        /// </summary>
        public wapro2sklep.model.zamowienia_lines makenew()
        {
            return new wapro2sklep.model.zamowienia_lines
            {
                lzl_Product = Produkt,
                lzl_SKU = Symbol,
                lzl_Qty = Ilosc,
                lzl_Price = CenaBrutto,
                lzl_Unit = JMs,
            };
        }
    }

    /// <summary>
    /// The variant features of a line's product: its symbol and ERP id, and up to two name/value
    /// pairs.
    /// </summary>
    public class Atrybuty
    {
        public string Symbol { get; set; } = string.Empty;
        public long SubiektId { get; set; }
        public string Nazwa { get; set; } = string.Empty;
        public string Wartosc { get; set; } = string.Empty;
        public string Nazwa2 { get; set; } = string.Empty;
        public string Wartosc2 { get; set; } = string.Empty;
    }

    /// <summary>
    /// Stock of a line's product in one warehouse.
    /// </summary>
    public class AktualnyStanMagazyn
    {
    }

    /// <summary>
    /// How fast a line's product sells in one warehouse.
    /// </summary>
    public class WspolczynnikRotacji
    {
    }

    /// <summary>
    /// A parcel number to write to an ERP document, with the document's fields that hold it.
    /// </summary>
    public class SetPaczka
    {
        /// <summary>
        /// Id of the ERP document.
        /// </summary>
        public int DokId { get; set; }

        public string NumerPaczki { get; set; }
        public string Dostawca { get; set; }
        public int DostawcaId { get; set; }
        public int IdProgramu { get; set; }

        /// <summary>
        /// Names of the document's fields that take the parcel number and the carrier.
        /// </summary>
        public string PolePaczki { get; set; }
        public string PoleSpedytor { get; set; }

        public string EmoUser { get; set; }

        /// <summary>
        /// Flag to set on the document; 0 leaves it.
        /// </summary>
        public int FlagId { get; set; }
    }
}
