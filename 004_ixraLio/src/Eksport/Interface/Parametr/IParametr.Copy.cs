using syroLio.WSDL_api;
using bralaVik.Helpers.New;
using System.Collections.Generic;
using System.Windows.Forms;
using static ixraLio.welvoNo;

namespace ixraLio.Eksport.Interface.Parametr
{
    /// <summary>
    /// Interfejs kóry powinen implementować eksport
    /// </summary>
    internal interface IParametr
    {
        /// <summary>
        /// Events collected during the run, read by the caller afterwards.
        /// </summary>
        List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Wejście do Modułu Parametr
        /// </summary>
        input Wejscie { get; set; }

        /// <summary>
        /// Wyjście Modułu Parametr
        /// </summary>
        output Wyjscie { get; set; }

        /// <summary>
        /// Powinien wysyłać parametry do programu, na wejście dostaje ID parametru a wyjście zwracane jest po Kod (unikatowym symbolu, w tym miejscu jest też podmieniane ID do programu (Z ID na TAG))
        /// </summary>
        /// <returns>Działanie modułu</returns>
        bool Dokladnie();

        /// <summary>
        /// Sends the given parameters instead of those in Wejscie.
        /// </summary>
        bool Dokladnie(List<ixraLio.ERP.web.ParametrHelper> parametry);

        /// <summary>
        /// Fast variant that takes ready XML.
        /// </summary>
        bool Szybko(string xmlString);

        /// <summary>
        /// Fetches parameters from the shop.
        /// </summary>
        List<Parametr> Pobierz();
    }
}
