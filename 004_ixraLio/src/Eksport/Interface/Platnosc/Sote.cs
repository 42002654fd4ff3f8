/*
 * Payment export stub for Sote. Export sends nothing, returns false and sets ErrMsg to a fixed
 * message. ErrMsg is null before that.
 */
namespace ixraLio.Eksport.Interface.Platnosc
{
    internal class Sote : IPlatnosc
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public Sote() 
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Export(ref ERP.raporty.platnosci.Raport _raport)
        {
            ErrMsg = "Płatność nie zaimplementowano!";
            return false;
        }
    }
}
