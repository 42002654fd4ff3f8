using bralaVik.Helpers.New;
using System.Windows.Forms;
using ixraLio.ERP;

namespace ixraLio.Eksport.Interface.Powiazany
{
    /// <summary>
    /// Interfejs kóry powinen implementować eksport
    /// </summary>
    internal interface IPowiazany
    {
        /// <summary>
        /// Wejście do Modułu Powiązane
        /// </summary>
        input Wejscie { get; set; }

        /// <summary>
        /// Wyjście Modułu Powiązane
        /// </summary>
        output Wyjscie { get; set; }

        /// <summary>
        /// Komunikat co poszło nie tak
        /// </summary>
        string ErrMsg { get; set; }

        /// <summary>
        /// Szybka (nie sprawdzająca czy towar i towar powiązany isnieje)
        /// </summary>
        /// <returns>Działanie modułu</returns>
        bool Szybka();
    }
}
