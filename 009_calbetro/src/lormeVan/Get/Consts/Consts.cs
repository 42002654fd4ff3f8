namespace lormeVan.Get.Consts
{
    /// <summary>
    /// Fixed values the invoice screens put into their document queries.
    /// </summary>
    public static class Consts
    {
        /// <summary>
        /// The "no payment method" entry of a payment-method list (the "&lt;brak&gt;" entry, -1, as
        /// the program's lists hold it): with it among the chosen methods no payment filter applies.
        /// </summary>
        public const string SPPNON = "-1";

        /// <summary>
        /// Text appended to the stored document preview query of the standard service; the
        /// standard service adds no condition of its own.
        /// </summary>
        public const string PrzedpSerwisStd = "";
    }
}
