/*
 * BOL fills the IPowiazany contract with new input and output objects, and its Szybka does no work
 * and reports failure.
 */
namespace ixraLio.Eksport.Interface.Powiazany
{
    using System.Windows;

    internal class BOL : IPowiazany
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public BOL()
        {
            Wejscie = new input();
            Wyjscie = new output();
            // ErrMsg starts empty, not null, so it can be read before Szybka runs.
            ErrMsg = string.Empty;
        }

        public bool Szybka()
        {
            // The only outcome: a fixed message and false.
            ErrMsg = "Funkcja nie została jeszcze zaimplementowana.";

            return false;
        }
    }
}
