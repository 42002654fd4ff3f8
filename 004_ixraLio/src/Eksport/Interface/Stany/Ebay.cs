/*
 * IStany adapter whose constructor fills Wejscie, Wyjscie and ErrMsg with new objects and an empty
 * message, while each operation only sets ErrMsg to a not-implemented message and returns false.
 */
using ixraLio.ERP.wyslij.stany;

namespace ixraLio.Eksport.Interface.Stany
{
    class Ebay : IStany
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        /// <summary>
        /// Wejscie and Wyjscie are non-null from construction, so a caller can set their fields
        /// right away.
        /// </summary>
        public Ebay()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
        }
        public bool Czysc()
        {
            ErrMsg = "Metoda nie jest zaimplementowana.";
            return false;
        }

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
