namespace lormeVan.Get.Ustawienia
{
    /// <summary>
    /// Whose own (custom) text fields IUstawienia.LadowaniePolWlasnych lists: the products' or the
    /// orders'.
    /// </summary>
    public enum TypeField
    {
        TowaryTekstowe,
        ZamowieniaTekstowe
    }
}
