namespace ixraLio.Parcel
{
    /// <summary>
    /// Określa kto jest płatnikiem za przesyłkę
    /// </summary>
    public enum PayType
    {
        /// <summary>
        /// Opłata za dostarczenie przesyłki jest pobierana od nadawcy zgodnie z systemem opłat podanym przez DPD (PUDO – odbiór w punkcie)
        /// </summary>
        SHIPPER,

        /// <summary>
        /// Opłata za dostarczenie przesyłki jest pobierana od odbiorcy (aktywna opcja DPD System Pudo)(PUDO – odbiór w punkcie)
        /// </summary>
        USER,
    }
}
