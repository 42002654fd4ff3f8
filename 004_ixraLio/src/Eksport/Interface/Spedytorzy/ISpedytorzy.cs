using bralaVik.Helpers.New;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Status;
using ixraLio.ERP;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Spedytorzy
{
    /// <summary>
    /// Interfejs kóry powinen implementować eksport
    /// </summary>
    internal interface ISpedytorzy
    {
        /// <summary>
        /// Wejście do Modułu Spedytorzy
        /// </summary>
        input Wejscie { get; set; }

        /// <summary>
        /// Wyjście Modułu Spedytorzy
        /// </summary>
        output Wyjscie { get; set; }

        /// <summary>
        /// Komunikat co poszło nie tak
        /// </summary>
        string ErrMsg { get; set; }




        /// <summary>
        /// Fetches carriers from the shop as status entries.
        /// </summary>
        List<ShopStatus> GETspedytorzy();
    }
}
