namespace ixraLio.Parcel
{
    /// <summary>
    /// Inteface ktory pozwoli na rozbudowywanie modułu o wysyłanie paczek w inne miejsca niż jest DPD
    /// </summary>
    public interface IParcel
    {
        /// <summary>
        /// Wysyła paczki z przekazanymi danymi
        /// </summary>
        /// <param name="input">dane wejściowe</param>
        /// <param name="conf">konfiguracja</param>
        /// <returns>Odpowiedź od przewoźnika</returns>
        OutputParcel SendTheParcel(InputParcel input, ConfigParcel conf);

        /// <summary>
        /// Sprawdza poprawność danych uwierzytelniajacych
        /// </summary>
        /// <param name="input">dane wejściowe</param>
        /// <param name="conf">konfiguracja</param>
        /// <returns>Odpowiedź od przewoźnika</returns>
        OutputParcel CheckConnection(AuthParcel input, ConfigParcel conf);

        /// <summary>
        /// Zwraca plik w postaci binarnej lub encodowej base64 zgodnie z
        /// tym co przewoźnik zwróci
        /// </summary>
        /// <param name="input">dane wejściowe</param>
        /// <param name="conf">konfiguracja</param>
        /// <returns>Odpowiedź od przewoźnika</returns>
        OutputParcel PrintLabel(InputLabel input, ConfigParcel conf);

        /// <summary>
        /// W Mellera sprawdza czy paczka została dostarczona
        /// </summary>
        /// <param name="input">dane wejściowe</param>
        /// <param name="conf">konfiguracja</param>
        /// <returns>Odpowiedź od przewoźnika</returns>
        OutputParcel CheckPackage(InputLabel input, ConfigParcel conf);

        /// <summary>
        /// Za pomocą tej metody można anulować wysyłkę na tą chwile zaimplementowane jest tylko w paczkomatach
        /// </summary>
        /// <param name="input">dane wejściowe</param>
        /// <param name="conf">konfiguracja</param>
        /// <returns>Odpowiedź od przewoźnika</returns>
        OutputParcel DeletePackage(InputLabel input, ConfigParcel conf);

    }
}
