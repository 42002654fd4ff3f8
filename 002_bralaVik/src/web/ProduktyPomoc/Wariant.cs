namespace bralaVik.web.ProduktyPomoc
{
    /// <summary>
    /// A variant row of the "cechy" table: the product it belongs to, up to nine feature name/value pairs, prices, stock and ids.
    /// </summary>
    public class Wariant
    {
        public long Produkt { get; set; }
        public string Cecha { get; set; }
        public string Wartosc { get; set; }
        public string Cecha2 { get; set; }
        public string Wartosc2 { get; set; }
        public string Cecha3 { get; set; }
        public string Wartosc3 { get; set; }
        public string Cecha4 { get; set; }
        public string Wartosc4 { get; set; }
        public string Cecha5 { get; set; }
        public string Wartosc5 { get; set; }
        public string Cecha6 { get; set; }
        public string Wartosc6 { get; set; }
        public string Cecha7 { get; set; }
        public string Wartosc7 { get; set; }
        public string Cecha8 { get; set; }
        public string Wartosc8 { get; set; }
        public string Cecha9 { get; set; }
        public string Wartosc9 { get; set; }
        public decimal Cena { get; set; }
        public decimal Promo { get; set; }
        public decimal Purchase { get; set; }
        public decimal Ilosc { get; set; }
        public string Symbol { get; set; }
        public string EAN { get; set; }
        public long Id { get; set; }
        public bool Sparowany { get; set; }
        public string SymbolzSubiektGT { get; set; }
        public string ProductUrl { get; set; }
        public string Szerokosc { get; set; }
        public string Wysokosc { get; set; }
        public string Dlugosc { get; set; }
        public string PoleDodatkowe1 { get; set; }
        public string DimensionUnit { get; set; }
        public decimal Waga { get; set; }

        // The parent product's G_ProductId of a free variant; a field, since the "cechy" table
        // has no such column (DataTableToList fills every property from a column).
        public long G_ParentId;
    }
}
