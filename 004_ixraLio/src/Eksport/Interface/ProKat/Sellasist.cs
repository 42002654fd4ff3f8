/*
 * Implements IProKat with an Export that returns true for any list. The constructor sets Wejscie
 * and Wyjscie, while ErrMsg stays null.
 */
using bralaVik.Helpers.New;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.ProKat
{
    class Sellasist : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Sellasist()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
        }

        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            return true;
        }
    }
}
