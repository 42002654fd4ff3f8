using bralaVik.Helpers.New;
using ixraLio.ERP.wyslij.listy;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ixraLio.Eksport.Interface.List
{
    /// <summary>
    /// Interfejs kóry powinen implementować eksport
    /// </summary>
    internal interface IList
    {
        /// <summary>
        /// Wejście do Modułu Listy
        /// </summary>
        input Wejscie { get; set; }

        /// <summary>
        /// Wyjście Modułu Listy
        /// </summary>
        output Wyjscie { get; set; }

        /// <summary>
        /// Komunikat co poszło nie tak
        /// </summary>
        string ErrMsg { get; set; }


        /// <summary>
        /// Wysyła listy płac
        /// </summary>
        /// <param name="_raport">wejściowy oraz wyjściowe</param>
        /// <returns>Status załadowania - gotowy do wysłania</returns>
        bool Export(ref listy _raport);
    }
}
