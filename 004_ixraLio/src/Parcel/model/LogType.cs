namespace ixraLio.Parcel.model
{
    /// <summary>
    /// Rodzaje wpisów logu wysyłek (wyslane.log_Typ) zapisywane przez okno adresów dostawy, gdy
    /// użytkownik zmienia punkt odbioru, telefon lub adres zamówienia. Wartości leżą za kodami 19
    /// (usunięcie listu) i 20 (wysłanie), które zapisuje okno listów przewozowych.
    /// </summary>
    public enum LogType
    {
        ChangeDeliveryPoint = 21,
        ChangePhone = 22,
        ChangeAddress = 23
    }
}
