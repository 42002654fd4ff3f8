/*
 * NotImplemented gives IPowiazany new Wejscie and Wyjscie objects and a Szybka that always fails
 * with a fixed message.
 */
namespace ixraLio.Eksport.Interface.Powiazany
{
    using System.Windows;

    internal class NotImplemented : IPowiazany
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public NotImplemented()
        {
            Wejscie = new input();
            Wyjscie = new output();
            // Empty, not null, so ErrMsg is readable before the first Szybka call.
            ErrMsg = string.Empty;
        }

        public bool Szybka()
        {
            ErrMsg = "Funkcja nie została jeszcze zaimplementowana.";

            return false;
        }
    }
}
