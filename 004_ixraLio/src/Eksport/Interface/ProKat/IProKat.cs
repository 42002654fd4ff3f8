using ixraLio.ERP;
using bralaVik.Helpers.New;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ixraLio.Eksport.Interface.ProKat
{
    /// <summary>
    /// Interfejs kóry powinen implementować eksport
    /// </summary>
    internal interface IProKat
    {
        /// <summary>
        /// Wejście do Modułu ProKat
        /// </summary>
        input Wejscie { get; set; }

        /// <summary>
        /// Wyjście Modułu ProKat
        /// </summary>
        output Wyjscie { get; set; }

        /// <summary>
        /// Komunikat co poszło nie tak
        /// </summary>
        string ErrMsg { get; set; }


        /// <summary>
        /// Wysyła kategorie z produktami do programu
        /// </summary>
        /// <returns>Działanie modułu</returns>
        bool Export(List<ProKat> ProduktyWkategorii);
    }
}
