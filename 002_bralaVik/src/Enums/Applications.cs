namespace bralaVik.Enums
{
    /// <summary>
    /// The programs whose shop jobs the library runs; the name is what Fabryka.PobierzDane takes.
    /// </summary>
    public enum Applications
    {
        Wapro2sklep,
    }
}
