namespace ixraLio.Parcel.model
{
    /// <summary>
    /// Rodzaje wpisów logu wysyłek (wyslane.log_Typ) dodawane po aktualizacji zamówienia w ERP.
    /// </summary>
    public enum TypeLog
    {
        ZmianaFlgai,
        ListPrzewozowy
    }
}
