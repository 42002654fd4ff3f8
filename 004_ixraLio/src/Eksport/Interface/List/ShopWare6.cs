/*
 * Placeholder export. Export always answers false with a not-implemented message in ErrMsg and
 * leaves every entry as it was.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.List
{
    class ShopWare6 : IList
    {
        public ixraLio.Eksport.Interface.input Wejscie { get; set; }
        public ixraLio.Eksport.Interface.output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public ShopWare6()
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
