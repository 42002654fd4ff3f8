namespace lormeVan.Get.Ustawienia
{
    /// <summary>
    /// The ERP module whose employees IUstawienia.LadowaniePracownikow lists.
    /// </summary>
    public enum LadowaniePracownikowTypOperator
    {
        Hurt
    }
}
