namespace lormeVan.Get.Ustawienia
{
    /// <summary>
    /// The side of the trade whose payment forms IUstawienia.LadowanieFormyPlatnosci lists.
    /// </summary>
    public enum LadowanieFormyPlatnoscTyp
    {
        Sprzedaz
    }
}
