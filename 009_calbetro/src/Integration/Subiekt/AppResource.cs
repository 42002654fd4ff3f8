namespace Integration.Subiekt
{
    /// <summary>
    /// Texts of the paired invoices made in Subiekt GT.
    /// </summary>
    internal static class AppResource
    {
        /// <summary>The label of the shop order's number in the document's remarks.</summary>
        public const string PoleZamówienie = "Zamówienie";

        /// <summary>Followed by the tax id that matches no customer.</summary>
        public const string MsgError5 = "Nie znaleziono kontrahenta o NIP: ";

        /// <summary>{0}: the line's (empty) SKU.</summary>
        public const string MsgError4 = "Pozycja bez symbolu towaru ({0}).";

        /// <summary>{0}: the SKU no product has.</summary>
        public const string MsgError3 = "Nie znaleziono towaru o symbolu {0}.";

        public const string Msg5 = "Nie nawiązano połączenia z programem Subiekt GT.";
    }
}
