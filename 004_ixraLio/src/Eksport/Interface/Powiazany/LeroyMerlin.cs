/*
 * LeroyMerlin meets IPowiazany with fresh input and output objects and a Szybka that reports
 * failure every time.
 */
namespace ixraLio.Eksport.Interface.Powiazany
{
    using System.Windows;

    internal class LeroyMerlin : IPowiazany
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public LeroyMerlin()
        {
            Wejscie = new input();
            Wyjscie = new output();
            // ErrMsg begins empty instead of null.
            ErrMsg = string.Empty;
        }

        public bool Szybka()
        {
            // Overwrites ErrMsg with a fixed text, then returns false without other work.
            ErrMsg = "LeroyMerlin metoda nie została zaimplemetowana.";

            return false;
        }
    }
}
