/*
 * Stock-export adapter for the IStany contract that does no work: each method sets ErrMsg to a
 * not-implemented message and returns false.
 */
using ixraLio.ERP.wyslij.stany;

namespace ixraLio.Eksport.Interface.Stany
{
    class AtomStoreREST : IStany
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
        /// Appends nothing to _raport and never reads Wejscie, so callers learn of the failure only
        /// from the false result and ErrMsg.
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
