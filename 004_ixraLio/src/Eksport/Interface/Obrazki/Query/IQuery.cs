namespace ixraLio.Eksport.Interface.Obrazki.Query
{
    /// <summary>
    /// Interfejs zapytań o zdjęcia
    /// </summary>
    internal interface IQuery
    {
        /// <summary>
        /// Komunikat co poszło nie tak
        /// </summary>
        string ErrMsg { get; set; }

        /// <summary>
        /// Builds the image filter for the given settings id.
        /// </summary>
        string MakeFiltr(int IdUstawienia);

        /// <summary>
        /// Reads the bytes of one image from the database.
        /// </summary>
        byte[] MakeByte(int IdZdjecia, string ConnStr);

        /// <summary>
        /// Must be called before MakeFiltr, because it sets the settings and company ids.
        /// </summary>
        void UstawZmienne(int idUstawienia, int idFirmy);

        /// <summary>
        /// Includes both shop and auction images when true.
        /// </summary>
        bool SklepOrazAllegro { get; set; }
    }
}
