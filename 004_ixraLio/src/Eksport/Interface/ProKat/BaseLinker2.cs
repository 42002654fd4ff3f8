/*
 * Implements IProKat with an Export that returns true for any list without reading it or Wejscie.
 * The constructor sets Wyjscie and Wejscie to new objects and ErrMsg to empty.
 */
using System.Collections.Generic;
using ixraLio.Eksport.Shops;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.ProKat
{
    class BaseLinker2 : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public BaseLinker2()
        {
            this.Wyjscie = new output();
            this.Wejscie = new input();
            this.ErrMsg = string.Empty;
        }

        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            return true;
        }
    }
}
