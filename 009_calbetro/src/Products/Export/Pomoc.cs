namespace Products.Export
{
    /// <summary>
    /// Helpers of the product reader's SQL.
    /// </summary>
    static class Pomoc
    {
        /// <summary>
        /// The SQL date part of the "changed within" setting (ProduktyRoznicaJednostka), which the
        /// settings keep as the SQL unit itself; MINUTE when it is blank, as the task scheduler reads it.
        /// </summary>
        public static string WybierzCzas(string jednostka)
        {
            return string.IsNullOrWhiteSpace(jednostka) ? "MINUTE" : jednostka.Trim();
        }
    }

    /// <summary>
    /// Settings text formats the product reader splits.
    /// </summary>
    static class parametry
    {
        /// <summary>
        /// Between the database names of the "stock from several databases" setting (StanWieleBaz),
        /// as the products screen splits it.
        /// </summary>
        public const string Separator = ",";
    }
}
