using System;

namespace bralaVik.web.ProduktyPomoc
{
    /// <summary>
    /// A product row of the "produkty" table of ProduktyPomoc.GetDS; names with spaces come through the caller's name list (CenaNetto is "Cena netto").
    /// </summary>
    public class Produkty
    {
        public bool Eksport { get; set; }
        public long Id { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string Producent { get; set; }
        public string Dostawca { get; set; }
        public decimal CenaNetto { get; set; }
        public decimal CenaBrutto { get; set; }
        public decimal CenaHurt { get; set; }
        public decimal CenaHurtBrutto { get; set; }
        public decimal CenaPromoBrutto { get; set; }
        public decimal CenaPromo { get; set; }
        public decimal CenaZakup { get; set; }
        public decimal Ilosc { get; set; }
        public decimal StawkaVAT { get; set; }
        public decimal Waga { get; set; }
        public string Kategoria { get; set; }
        public string Kategoria2 { get; set; }
        public string Kategoria3 { get; set; }
        public string Kategoria4 { get; set; }
        public string Kategoria5 { get; set; }
        public string Opis { get; set; }
        public string KrotkiOpis { get; set; }
        public string JM { get; set; }
        public string EAN { get; set; }
        public string Symbol_dostawca { get; set; }
        public string PKWIU { get; set; }
        public bool Sparowany { get; set; }
        public string SymbolzSubiektGT { get; set; }
        public DateTime EditDate { get; set; }
        public string StanDostepnosci { get; set; }
        public string Aktywny { get; set; }
        public string ProductUrl { get; set; }
        public string Szerokosc { get; set; }
        public string Wysokosc { get; set; }
        public string Dlugosc { get; set; }
        public string DimensionUnit { get; set; }
        public string Lokalizacja { get; set; }
        public bool IsBundle { get; set; }
        public string PoleDodatkowe1 { get; set; }
        public string PoleDodatkowe2 { get; set; }
        public string PoleDodatkowe3 { get; set; }
        public string PoleDodatkowe4 { get; set; }
        public string Notes { get; set; }

        // Typ is a field, not a property: DataTableToList fills every property from a column of
        // the same name, and the products table has no such column.
        public TypProduktu Typ;

        // The product a free variant's G_ParentId names (s_produkty joins them); a field like Typ.
        public long G_ProductId;

        /// <summary>
        /// What a product row stands for when free variants are turned into products.
        /// </summary>
        public enum TypProduktu
        {
            dummy = 1,
            parent = 2,
        }
    }
}
