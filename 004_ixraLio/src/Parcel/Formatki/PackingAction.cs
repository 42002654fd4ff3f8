namespace ixraLio.Parcel.Formatki
{
    /// <summary>
    /// Co zrobić przy pakowaniu zamówienia w oknie zamówień: spakować, pokazać adres dostawy albo
    /// porównać ceny przewoźników.
    /// </summary>
    public enum PackingAction
    {
        Auto,
        ShowAddress,
        ComparePrices
    }
}
