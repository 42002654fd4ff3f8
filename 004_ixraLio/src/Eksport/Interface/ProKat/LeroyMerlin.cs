/*
 * Implements IProKat. The constructor sets Wejscie and Wyjscie to new objects and ErrMsg to empty,
 * and Export ignores its list, stores a fixed message in ErrMsg and returns false.
 */
using bralaVik.Helpers.New;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.ProKat
{
    class LeroyMerlin : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public LeroyMerlin()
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
