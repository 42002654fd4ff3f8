/*
 * Implements IProKat. Export returns false for any list and leaves a fixed message in ErrMsg, and
 * the constructor sets Wejscie and Wyjscie to new objects and ErrMsg to empty.
 */
using System.Collections.Generic;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.ProKat
{
    class NotImplemented : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public NotImplemented()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.ErrMsg = string.Empty;
        }

        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            this.ErrMsg = "Metoda nie jest zaimplementowana";

            return false;
        }
    }
}
