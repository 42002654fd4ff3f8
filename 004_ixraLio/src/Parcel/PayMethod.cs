namespace ixraLio.Parcel
{
    /// <summary>
    /// Sposób płatności za przesyłkę
    /// </summary>
    public enum PayMethod
    {
        /// <summary>
        /// Przelew bankowy
        /// </summary>
        BANK_TRANSFER
    }
}
