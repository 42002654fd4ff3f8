/*
 * Implements IProKat. The constructor gives Wejscie, Wyjscie and ErrMsg fresh values, and Export
 * returns true for any list without reading it or sending anything, leaving ErrMsg empty.
 */
using System.Collections.Generic;
using ixraLio.objekty;
using bralaVik.Helpers.New;


namespace ixraLio.Eksport.Interface.ProKat
{
    class AtomStoreREST : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }


        public string ErrMsg { get; set; }

        public AtomStoreREST()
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
