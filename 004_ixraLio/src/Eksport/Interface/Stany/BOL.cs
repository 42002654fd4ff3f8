/*
 * IStany stock-export stub in which all three methods store a not-yet-implemented message in
 * ErrMsg and report failure by returning false.
 */
using ixraLio.ERP.wyslij.stany;

namespace ixraLio.Eksport.Interface.Stany
{
    class BOL : IStany
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public bool Czysc()
        {
           ErrMsg = "Funkcja nie została jeszcze zaimplementowana.";
            return false;
        }

        /// <summary>
        /// Nothing is added to _raport and Wejscie is never read, so it may still be null when this
        /// runs.
        /// </summary>
        public bool Export(ref produkty _raport)
        {
            ErrMsg = "Funkcja nie została jeszcze zaimplementowana.";
            return false;
        }

        public bool IsImplemented(string webserwis)
        {
            ErrMsg = "Funkcja nie została jeszcze zaimplementowana.";
            return false;
        }
    }
}
