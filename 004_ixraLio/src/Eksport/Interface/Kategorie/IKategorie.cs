namespace ixraLio.Eksport.Interface.Kategorie
{
    /// <summary>
    /// Interfejs kóry powinen implementować eksport
    /// </summary>
    internal interface IKategorie
    {
        /// <summary>
        /// Wejście do Modułu Kategorie
        /// </summary>
        input Wejscie { get; set; }

        /// <summary>
        /// Output of the module, filled by Pobierz or Wyslij.
        /// </summary>
        output Wyjscie { get; set; }

        /// <summary>
        /// Komunikat co poszło nie tak
        /// </summary>
        string ErrMsg { get; set; }

        /// <summary>
        /// Fetches categories from the shop. Returns false on failure with the reason in ErrMsg.
        /// </summary>
        bool Pobierz();

        /// <summary>
        /// Sends a single category without a parent. The foreign key links it to the ERP record.
        /// </summary>
        bool Wyslij(string _nazwaKategorii, string _kluczObcy);

        /// <summary>
        /// Same as the two-argument overload, but placed under the given parent category.
        /// </summary>
        bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic);

        /// <summary>
        /// Sends the categories held in Wejscie.
        /// </summary>
        bool Wyslij();
    }
}
