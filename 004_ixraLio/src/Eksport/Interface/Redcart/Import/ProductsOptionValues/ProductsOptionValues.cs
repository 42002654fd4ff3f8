namespace ixraLio.Eksport.Interface.Redcart.Import.ProductsOptionValues
{
    /// <summary>
    /// Response with the option values.
    /// </summary>
    public class Rootobject
    {
        public int count { get; set; }
        public Products_Options_Values[] products_options_values { get; set; }
    }

    /// <summary>
    /// Each value belongs to the option given by po_id.
    /// </summary>
    public class Products_Options_Values
    {
        /// <summary>
        /// ID Wartości cechy
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// ID odpowiedniej cechy
        /// </summary>
        public int po_id { get; set; }
        /// <summary>
        /// Wartość cechy
        /// </summary>
        public string name { get; set; }
    }
}
