/*
 * Placeholder waybill exporter for SkyShop: after construction Wejscie and Wyjscie hold empty
 * objects, and Export always fails, returning false with ErrMsg set to a not-implemented message.
 */
using ixraLio.Eksport.Interface.List;
using System.Collections.Generic;
using System.Web;

namespace ixraLio.Eksport.Interface.List
{
    class SkyShop : IList
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public SkyShop()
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
