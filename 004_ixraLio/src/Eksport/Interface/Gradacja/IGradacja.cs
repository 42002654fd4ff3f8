using bralaVik.Helpers.New;
using ixraLio.ERP;
using System.Collections.Generic;
using System.Windows.Forms;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Interface.Powiazany;
using ixraLio.Eksport.Interface.Magazyn;
using ixraLio.Eksport.Interface.Stany;
using ixraLio.Eksport.Interface.Platnosc;
using ixraLio.Data;

namespace ixraLio.Eksport.Interface.Gradacja
{
    /// <summary>
    /// Interfejs kóry powinen implementować eksport
    /// </summary>
    internal interface IGradacja
    {
        /// <summary>
        /// Wejście do Modułu Gradacje
        /// </summary>
        input Wejscie { get; set; }

        /// <summary>
        /// Output of the module. It is filled after Dokladnie or Szybko runs.
        /// </summary>
        output Wyjscie { get; set; }

        /// <summary>
        /// Komunikat co poszło nie tak
        /// </summary>
        string ErrMsg { get; set; }

        /// <summary>
        /// Events collected during the run for the event log. The caller reads them afterwards.
        /// </summary>
        List<EventLogHelper> evLog { get; set; }


        /// <summary>
        /// Dokładny eksport gradacji
        /// </summary>
        /// <returns>Działanie modułu</returns>
        bool Dokladnie();


        /// <summary>
        /// Fast variant that takes ready XML instead of building it from Wejscie.
        /// </summary>
        bool Szybko(string xml);
    }
}
