/*
 * Placeholder export for this shop. Export always sets ErrMsg to a not-implemented message and
 * returns false, without touching the report or any entry.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.List
{
    class Erli : IList
    {
        public Eksport.Interface.input Wejscie { get; set; }
        public Eksport.Interface.output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Erli()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            ErrMsg = "Niezaimplementowano";
            return false;
        }
    }
}
