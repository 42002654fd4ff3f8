namespace ixraLio.formatki.DaneDystrybutorow
{
    /// <summary>
    /// Rodzaj kontrolki, którą formatka buduje dla pola danych dystrybutora lub przewoźnika.
    /// </summary>
    public enum RodzajKontrolki
    {
        Text,
        Multi,
        Check,
        Combo,
        NumericUpDown
    }
}
