using System.Collections.Generic;

namespace ixraLio.Eksport.RequestBuilder
{
    internal interface MetodaSzybka
    {
        /// <summary>
        /// Source tag sent with each quick update.
        /// </summary>
        string p_Zrodlo { get; set; }

        /// <summary>
        /// Paczka Samochodowa
        /// </summary>
        string paczkaSK { get; set; }

        /// <summary>
        /// Wysyła tylko i wyłącznie stan
        /// </summary>
        bool tylkoStan { get; set; }

        /// <summary>
        /// Database name sent with the request.
        /// </summary>
        string dbName { get; set; }

        /// <summary>
        /// Jeżeli TRUE to zostaje symbol jak jest to zamieniane jest na id (Np. Cechy)
        /// </summary>
        bool symbolToId { get; set; }

        /// <summary>
        /// Prepared package of products sent in one request.
        /// </summary>
        string paczka { get; set; }

        /// <summary>
        /// Login do autoryzacji do sklepu
        /// </summary>
        string auth_user { get; set; }

        /// <summary>
        /// Hasło do autoryzacji do sklepu
        /// </summary>
        string auth_pwd { get; set; }


        /// <summary>
        /// When true, promotion fields are left out.
        /// </summary>
        bool p_bezPromocji { get; set; }

        int p_Aplikacja { get; set; }

        /// <summary>
        /// Update method number chosen by the caller.
        /// </summary>
        int p_MetodaAktualizacji { get; set; }

        /// <summary>
        /// Lists which fields the quick update changes.
        /// </summary>
        string CoAktualizowac { get; set; }

        /// <summary>
        /// '1,2,3,4' 1 - 1 progi cenowe; 2 - 2 progi cenowe; 3 - grupy towarowe, 4 - goracy produkt, 5 - opinie
        /// </summary>
        string Prices { get; set; }


        /// <summary>
        /// Tryb DEBUG przez niego zwracane informacje nie są ciągle odświeżane ale możemy ctrl+c zrobić z tablicy i je porównać
        /// </summary>
        bool DebugMode { get; set; }

        /// <summary>
        /// Switches the availability-time fields to the newer format.
        /// </summary>
        bool NowaMetodaCzasDostepnosci { get; set; }

        /// <summary>
        /// Builds a POST body from the listed variables. czyString chooses whether values are sent
        /// as text.
        /// </summary>
        string GenerujParametryPOST(List<RequestBuilder_Variables> TypO, bool czyString = true);
        List<SendHelper.Params> GenerujParametry(List<RequestBuilder_Variables> TypO, bool czyString = true);
    }
}
