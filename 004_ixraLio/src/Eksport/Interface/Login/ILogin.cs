using bralaVik.Helpers.New;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ixraLio.Eksport.Interface.Login
{
    /// <summary>
    /// Interfejs kóry powinen implementować eksport
    /// </summary>
    internal interface ILogin
    {
        /// <summary>
        /// Wejście do Modułu Login
        /// </summary>
        input Wejscie { get; set; }

        /// <summary>
        /// Whether the shop uses rewritten URLs, which decides how endpoints are addressed.
        /// </summary>
        bool ModRewrite { get; set; }

        /// <summary>
        /// Lista magazynów
        /// </summary>
        List<Warehouse> GetWarehouse();

        /// <summary>
        /// Komunikat co poszło nie tak
        /// </summary>
        string ErrMsg { get; set; }

        /// <summary>
        /// Events collected during the check, read by the caller afterwards.
        /// </summary>
        List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Sprawdza użytkownika
        /// </summary>
        /// <returns>Działanie modułu</returns>
        bool Sprawdz();

        /// <summary>
        /// Warehouses kept after a check. GetWarehouse returns a list on request.
        /// </summary>
        List<Warehouse> Warehouses { get; set; }
    }
}
