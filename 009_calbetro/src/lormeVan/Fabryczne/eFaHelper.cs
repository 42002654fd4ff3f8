namespace lormeVan.Fabryczne
{
    /// <summary>
    /// What the document printouts are made for: a print template's kind (WzorzecWydruku.RodzajWzorca),
    /// by which the order import picks the templates of the order printout it sends to the customer.
    /// </summary>
    public static class eFaHelper
    {
        public enum TypDokumentu
        {
            Order
        }
    }
}
