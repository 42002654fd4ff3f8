/*
 * Implements IProKat. Export returns true and reads neither its list nor Wejscie, and the
 * constructor sets Wejscie and Wyjscie to new objects and ErrMsg to empty.
 */
using bralaVik.Helpers.New;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.ProKat
{
    class SellRocket : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public SellRocket()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.ErrMsg = string.Empty;
        }

        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            return true;
        }
    }
}
