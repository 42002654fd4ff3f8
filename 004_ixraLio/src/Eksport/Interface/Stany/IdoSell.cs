/*
 * Placeholder stock exporter whose three methods each set ErrMsg to a not-implemented message and
 * return false.
 */
using ixraLio.ERP.wyslij.stany;

namespace ixraLio.Eksport.Interface.Stany
{
    class IdoSell : IStany
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public bool Czysc()
        {
           ErrMsg = "Metoda nie jest zaimplementowana.";
            return false;
        }

        /// <summary>
        /// Wejscie is never read and _raport gets no entries.
        /// </summary>
        public bool Export(ref produkty _raport)
        {
            ErrMsg = "Metoda nie jest zaimplementowana.";
            return false;
        }

        public bool IsImplemented(string webserwis)
        {
            ErrMsg = "Metoda nie jest zaimplementowana.";
            return false;
        }
    }
}
