/*
 * Placeholder export. Export only sets ErrMsg to a not-implemented message and returns false, so
 * no entry is changed.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.List
{
    class Linworks : IList
    {
        public Eksport.Interface.input Wejscie { get; set; }
        public Eksport.Interface.output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Linworks()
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
