/*
 * Fallback IStany with no behaviour: every method writes a not-yet-implemented message to ErrMsg
 * and reports failure by returning false.
 */
using ixraLio.ERP.wyslij.stany;

namespace ixraLio.Eksport.Interface.Stany
{
    class NotImplemented : IStany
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
        /// _raport stays empty, so callers see the failure only through the return value and
        /// ErrMsg.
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
