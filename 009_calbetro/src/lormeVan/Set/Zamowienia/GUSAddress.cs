namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// A company's name and address as the GUS (REGON) register gives them for its tax id, handed to
    /// the ERP import in place of what the buyer typed: the fields of the program's GUS answer
    /// (API.Response.Address).
    /// </summary>
    public class GUSAddress : API.Response.Address
    {
    }
}
