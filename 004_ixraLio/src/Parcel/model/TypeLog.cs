namespace ixraLio.Parcel.model
{
    /// <summary>
    /// Rodzaje wpisów logu wysyłek (wyslane.log_Typ) dodawane po aktualizacji zamówienia w ERP, z
    /// kodami katalogu typów logów (StateHelper.GetStatusType), jak przy pakowaniu.
    /// </summary>
    public enum TypeLog
    {
        ZmianaFlgai = 23,
        ListPrzewozowy = 24
    }
}
