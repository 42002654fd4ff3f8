/*
 * Implements IProKat with no constructor, so Wejscie, Wyjscie and ErrMsg stay null until set.
 * Export returns true regardless of its list.
 */
using System.Collections.Generic;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.ProKat
{
    class ERPBOX : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            return true;
        }

    }
}
