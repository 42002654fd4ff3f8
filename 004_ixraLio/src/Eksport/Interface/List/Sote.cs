/*
 * Placeholder waybill exporter for Sote: the constructor creates empty input and output objects,
 * and Export always returns false with ErrMsg set to a not-implemented message.
 */
using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.List
{
    class Sote : IList
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public Sote()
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
