/*
 * Placeholder export. Export does nothing except set ErrMsg to a not-implemented message and
 * return false.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.List
{
    class OroCommerce : IList
    {
        public Eksport.Interface.input Wejscie { get; set; }
        public Eksport.Interface.output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public OroCommerce()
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
