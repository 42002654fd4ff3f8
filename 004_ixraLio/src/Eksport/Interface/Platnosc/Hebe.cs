/*
 * Payment export placeholder for Hebe. ErrMsg starts empty. Export sends nothing, replaces ErrMsg
 * with a fixed message and returns false, so callers see a failed export.
 */
using ixraLio.ERP.raporty.platnosci;

namespace ixraLio.Eksport.Interface.Platnosc
{
    internal class Hebe : IPlatnosc
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public Hebe()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
        }
        public bool Export(ref Raport _raport)
        {
            ErrMsg = "Ta funkcja nie została jeszcze zaimplementowana.";
            return false;
        }
    }
}
