namespace ixraLio.Parcel.model
{
    /// <summary>
    /// Rodzaje wpisów logu wysyłek (wyslane.log_Typ) zapisywane przez okno adresów dostawy, gdy
    /// użytkownik zmienia punkt odbioru, telefon lub adres zamówienia; kody z katalogu typów logów
    /// (StateHelper.GetStatusType).
    /// </summary>
    public enum LogType
    {
        ChangeDeliveryPoint = 51,
        ChangePhone = 52,
        ChangeAddress = 53
    }
}
