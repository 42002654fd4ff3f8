namespace ixraLio.formatki.DaneDystrybutorow
{
    /// <summary>
    /// Kontrolka formatki danych dystrybutora: Nazwa to klucz pola, Koduj mówi, czy wartość zapisywana
    /// jest zakodowana, OrderBy to kolejność pola.
    /// </summary>
    interface IEmoDystrybutorDataComponent
    {
        bool Koduj { get; set; }
        int OrderBy { get; set; }
        string Nazwa { get; set; }
    }
}
