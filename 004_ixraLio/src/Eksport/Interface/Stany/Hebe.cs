/*
 * IStany adapter that creates empty input and output objects and an empty ErrMsg on construction,
 * while each method only records a not-implemented message and returns false.
 */
using ixraLio.ERP.wyslij.stany;

namespace ixraLio.Eksport.Interface.Stany
{
    class Hebe : IStany
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        /// <summary>
        /// Starting with non-null Wejscie and Wyjscie lets callers assign their fields without
        /// creating them first.
        /// </summary>
        public Hebe()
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
