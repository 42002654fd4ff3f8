namespace wapro2sklep.model
{
    /// <summary>
    /// The kind of document a Document_Processing row marks as being handled (proc_TypeId);
    /// orders are marked with 0 (s_zam).
    /// </summary>
    public enum TypeProcessing
    {
        Zamowienie = 0
    }
}
