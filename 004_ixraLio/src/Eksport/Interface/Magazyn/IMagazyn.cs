using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Magazyn
{
    /// <summary>
    /// Interfejs kóry powinen implementować eksport
    /// </summary>
    internal interface IMagazyn
    {
        /// <summary>
        /// Wejście do Modułu Magazyn
        /// </summary>
        input Wejscie { get; set; }

        /// <summary>
        /// Output of the module, filled by Szybko.
        /// </summary>
        output Wyjscie { get; set; }

        /// <summary>
        /// Komunikat co poszło nie tak
        /// </summary>
        string ErrMsg { get; set; }

        /// <summary>
        /// Szybka (nie sprawdzająca czy towar i magazyn isnieje)
        /// </summary>
        /// <returns>Działanie modułu</returns>
        bool Szybko();
    }
}
