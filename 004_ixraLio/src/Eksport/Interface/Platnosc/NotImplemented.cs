/*
 * Generic payment export placeholder for shop types with no handler of their own. ErrMsg starts
 * empty. Export sends nothing, sets a fixed message and returns false.
 */
using ixraLio.ERP.raporty.platnosci;

namespace ixraLio.Eksport.Interface.Platnosc
{
    internal class NotImplemented : IPlatnosc
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public NotImplemented()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
        }
        public bool Export(ref Raport _raport)
        {
            ErrMsg = "Funkcja nie została jeszcze zaimplementowana.";
            return false;
        }
    }
}
