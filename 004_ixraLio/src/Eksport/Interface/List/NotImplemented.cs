/*
 * Export for shops that have no tracking-number support: it sends nothing, leaves _raport
 * untouched, sets ErrMsg to "Niezaimplementowano" and always returns false.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.List
{
    class NotImplemented : IList
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public NotImplemented()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
        }

        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            ErrMsg = "Niezaimplementowano";
            return false;
        }
    }
}
