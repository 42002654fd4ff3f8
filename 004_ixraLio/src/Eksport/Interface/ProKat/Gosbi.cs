/*
 * Implements IProKat with an Export that returns true without reading its list. The constructor
 * fills Wyjscie, Wejscie and an empty evLog list but leaves ErrMsg null.
 */
using bralaVik.Helpers.New;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.ProKat
{
    class Gosbi : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        public Gosbi()
        {
            this.Wyjscie = new output();
            this.Wejscie = new input();
            evLog = new List<EventLogHelper>();
        }

        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            return true;
        }
    }
}
