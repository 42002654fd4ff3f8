using ixraLio.ERP;
using System.Windows.Forms;
using ixraLio.ERP.wyslij;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Stany
{
    /// <summary>
    /// Interfejs kóry powinen implementować eksport
    /// </summary>
    internal interface IStany
    {
        /// <summary>
        /// Wejście do Modułu Stany
        /// </summary>
        input Wejscie { get; set; }

        /// <summary>
        /// Wyjście Modułu Stany
        /// </summary>
        output Wyjscie { get; set; }

        /// <summary>
        /// Komunikat co poszło nie tak
        /// </summary>
        string ErrMsg { get; set; }



        /// <summary>
        /// Powinien wyczyścić stan towarów
        /// </summary>
        bool Czysc();



        /// <summary>
        /// Reports whether stock export is supported for the given webservice type.
        /// </summary>
        bool IsImplemented(string webserwis);

        /// <summary>
        /// The report is passed by reference so per-product results are written back into it.
        /// </summary>
        bool Export(ref ERP.wyslij.stany.produkty _raport);

    }
}
