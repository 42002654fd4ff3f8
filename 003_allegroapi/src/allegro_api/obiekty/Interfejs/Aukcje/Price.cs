namespace allegro_api.obiekty.Interfejs.Aukcje.PriceItem
{
    /// <summary>
    /// The price of an offer that IPriceSettings.CalculateFinalPrice works on.
    /// </summary>
    public class Price
    {
    }
}
