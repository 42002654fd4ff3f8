/*
 * Implements IProKat. The constructor sets Wyjscie and Wejscie to new objects and ErrMsg to empty,
 * and Export returns false for any list after writing a fixed message, ending in "!", to ErrMsg.
 */
using System.Collections.Generic;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.ProKat
{
    class Firmao : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Firmao()
        {
            this.Wyjscie = new output();
            this.Wejscie = new input();
            this.ErrMsg = string.Empty;

        }
        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            this.ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

    }

}
