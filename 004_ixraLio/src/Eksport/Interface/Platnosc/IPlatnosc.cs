using bralaVik.Helpers.New;
using ixraLio.ERP.raporty.platnosci;

namespace ixraLio.Eksport.Interface.Platnosc
{
    /// <summary>
    /// Interfejs kóry powinen implementować eksport
    /// </summary>
    internal interface IPlatnosc
    {
        /// <summary>
        /// Wejście do Modułu Płatności
        /// </summary>
        input Wejscie { get; set; }

        /// <summary>
        /// Wyjście Modułu Płatności
        /// </summary>
        output Wyjscie { get; set; }

        /// <summary>
        /// Komunikat co poszło nie tak
        /// </summary>
        string ErrMsg { get; set; }

        /// <summary>
        /// The report is passed by reference so results are written back into it.
        /// </summary>
        bool Export(ref Raport _raport);
    }
}
