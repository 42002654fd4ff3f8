namespace wapro2sklep.model
{
    /// <summary>
    /// Document kinds by the ids of TranslateType.ModelTyp (1 Faktura VAT, 9 Faktura korygująca,
    /// 10 Zamówienie): the document maps an invoice import reads (documents_map.docm_Type) and the
    /// order document a correction falls back to (Document.doc_TypeId) in sklep_invoice.
    /// </summary>
    public enum DocTypeConst
    {
        Faktura = 1,
        Correction = 9,
        Zamowienie = 10
    }
}
