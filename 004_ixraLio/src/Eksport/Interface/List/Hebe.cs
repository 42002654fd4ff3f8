/*
 * Placeholder export. The constructor starts ErrMsg empty, and Export replaces it with a
 * not-implemented message and returns false without touching any entry.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.List
{
    class Hebe : IList
    {
        public Eksport.Interface.input Wejscie { get; set; }
        public Eksport.Interface.output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Hebe()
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
