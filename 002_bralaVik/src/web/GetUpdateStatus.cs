namespace bralaVik.web
{
    /// <summary>
    /// What the orders list does with an order (OrderViewModel.UpdateStatus): Polecenie when it is
    /// ticked for import, so the export takes it; Brak otherwise.
    /// </summary>
    public enum GetUpdateStatus
    {
        Brak = 0,
        Polecenie = 1,
    }
}
