/*
 * Payment export stub for Sellasist. The constructor prepares input and output objects. Export
 * returns false and sets ErrMsg to a fixed message without contacting the shop.
 */
using ixraLio.ERP.raporty.platnosci;

namespace ixraLio.Eksport.Interface.Platnosc
{
    internal class Sellasist : IPlatnosc
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public Sellasist() 
        {
            Wejscie = new input();
            Wyjscie = new output();
        }
        public bool Export(ref Raport _raport)
        {
            ErrMsg = "Wysyłanie płatności nie jest zaimplementowane!";
            return false;
        }
    }
}
