namespace wapro2sklep.model
{
    /// <summary>
    /// Kinds of documents the shop invoices screen (sklep_invoice) tells apart.
    /// </summary>
    public static class Z2S
    {
        /// <summary>
        /// Document types as Document.doc_TypeId stores them: the ids of TranslateType.ModelTyp
        /// that TranslateType.GetTypeDoc returns (1 Faktura VAT, 9 Faktura korygująca, 15 Paragon).
        /// </summary>
        public enum TypeDoc
        {
            Faktura = 1,
            Korekta = 9,
            ParagonFiskalny = 15
        }

        /// <summary>
        /// What a shop invoice is when it comes in (Invoice.TypeDocInput): an ordinary invoice or
        /// a correction of one.
        /// </summary>
        public enum TypeDocInput
        {
            Zwykły = 1,
            Korekta = 2
        }
    }
}
