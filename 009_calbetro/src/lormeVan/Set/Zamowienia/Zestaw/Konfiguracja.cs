namespace lormeVan.Set.Zamowienia.Zestaw
{
    /// <summary>
    /// Settings for finding products and splitting kits. The comments below state the default
    /// values.
    /// </summary>
    public class Konfiguracja
    {
        /// <summary>
        /// Default: false.
        /// Używany jest do transformacji pozycji przekazanej w zamówieniu na pojedyńczy stan uzupełniony na podstawie wielu pozycji.
        /// </summary>
        public bool rozbijSKU { get; set; }
        /// <summary>
        /// Default: false.
        /// </summary>
        public bool szukajPoEAN { get; set; }
        /// <summary>
        /// Default: false.
        /// </summary>
        public bool CzyAtrybuty { get; set; }
        /// <summary>
        /// Further switches for where attribute values are read from.
        /// </summary>
        public bool CzyAtrybutyModel { get; set; }
        public bool CzyAtrybutyzPolaWlasnego { get; set; }

        public int Magazyn { get; set; }


        /// <summary>
        /// Appended to the line symbol in attribute lookups. Empty by default.
        /// </summary>
        public string separatorAtrybutu { get; set; } = string.Empty;

        /// <summary>
        /// Column expression used to match products. Empty by default.
        /// </summary>
        public string poCzymSzykacProduktu { get; set; } = string.Empty;
    }
}
