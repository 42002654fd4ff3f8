/*
 * Payment export placeholder for BRW. Export sends nothing, sets ErrMsg to a fixed message and
 * returns false. ErrMsg stays null until Export runs.
 */
using ixraLio.ERP.raporty.platnosci;

namespace ixraLio.Eksport.Interface.Platnosc
{
    internal class BRW : IPlatnosc
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public BRW()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }
        public bool Export(ref Raport _raport)
        { 
            ErrMsg = "BRW nie obsługuje eksportu płatności.";
            return false;
        }
    }
}
