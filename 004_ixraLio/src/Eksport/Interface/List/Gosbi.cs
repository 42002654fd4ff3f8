/*
 * Placeholder export. Export never sends anything: it only stores a not-implemented message in
 * ErrMsg and returns false.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.List
{
    class Gosbi : IList
    {
        public Eksport.Interface.input Wejscie { get; set; }
        public Eksport.Interface.output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Gosbi()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            ErrMsg = "Nie zaimplementowano!";
            return false;
        }
    }
}
