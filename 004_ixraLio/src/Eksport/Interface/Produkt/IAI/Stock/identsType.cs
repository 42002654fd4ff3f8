namespace ixraLio.Eksport.Interface.Produkt.IAI.Stock
{
    /// <summary>
    /// Rodzaj identyfikatora produktu
    /// </summary>
    public enum identsType
    {
        /// <summary>
        /// Order matters, because values are implicit and members are sent by name.
        /// </summary>
        id,
        index,
        codeExtern,
        codeProducer
    }
}
