/*
 * Payment export placeholder for BOL. The constructor creates input and output objects and clears
 * ErrMsg. Export posts nothing, puts a fixed message in ErrMsg and returns false.
 */
using ixraLio.ERP.raporty.platnosci;

namespace ixraLio.Eksport.Interface.Platnosc
{
    internal class BOL : IPlatnosc
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public BOL()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
        }
        public bool Export(ref Raport _raport)
        {
            ErrMsg = "BOL nie obsługuje eksportu płatności.";
            return false;
        }
    }
}
