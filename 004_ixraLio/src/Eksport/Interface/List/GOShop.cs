/*
 * Placeholder waybill exporter for this shop: the constructor creates empty input and output
 * objects, and Export always returns false with ErrMsg set to a not-implemented message.
 */
using System.Collections.Generic;

using System.Web;

namespace ixraLio.Eksport.Interface.List
{
    class GOShop : IList
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public GOShop()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Export(ref ixraLio.ERP.wyslij.listy.listy _raport)
        {
            ErrMsg = "Nie zaimplementowano!";
            return false;
        }
    }
}
