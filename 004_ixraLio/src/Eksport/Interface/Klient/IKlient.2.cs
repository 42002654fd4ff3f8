using bralaVik.Helpers.New;
using syroLio.WSDL_api;
using ixraLio.ERP.wyslij;
using System.Collections.Generic;
using static ixraLio.welvoNo;

namespace ixraLio.Eksport.Interface.Klient
{
    /// <summary>
    /// Interfejs kóry powinen implementować eksport
    /// </summary>
    internal interface IKlient
    {
        /// <summary>
        /// Wejście do Modułu Klient
        /// </summary>
        input Wejscie { get; set; }

        /// <summary>
        /// Wyjście Modułu Klient
        /// </summary>
        output Wyjscie { get; set; }

        /// <summary>
        /// Komunikat 
        /// </summary>
        string ErrMsg { get; set; }


        /// <summary>
        /// Powinien przyjmować numer klienta a zwrócić numer klienta w strukturze danych
        /// </summary>
        /// <param name="_raport">wejściowy oraz wyjściowe</param>
        /// <returns>Status załadowania - gotowy do wysłania</returns>
        bool Wyslij(ref kontrahenci.Raport _raport);


        /// <summary>
        /// Pobiera klientów ze sklepu
        /// </summary>
        /// <returns>Lista z pobranymi danymi</returns>
        List<Klient> Pobierz();

    }
    /// <summary>
    /// Address kind: main address or delivery address.
    /// </summary>
    public enum TypAdresu { glowny, dostawy}
}
