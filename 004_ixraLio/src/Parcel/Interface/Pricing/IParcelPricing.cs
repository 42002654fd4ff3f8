namespace ixraLio.Parcel.Interface.Pricing
{
    /// <summary>
    /// Komunikacja z klasą obliczającą koszty wysyłki
    /// </summary>
    public interface IParcelPricing
    {
        /// <summary>
        /// Porównuje ceny
        /// </summary>
        /// <param name="input">Dane wejściowe</param>
        /// <param name="conf">konfiguracja</param>
        /// <returns>Zwraca liste wszystkich możliwości z danej kategorii</returns>
        PricingResult ComparePrices(InputParcel input, ConfigParcel conf);
    }
}
