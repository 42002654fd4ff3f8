/*
 * IGradacja implementation in which Dokladnie and Szybko both set ErrMsg to a fixed message and
 * return false, ignoring the xml argument. The constructor creates empty Wejscie, Wyjscie and
 * evLog objects, so these properties are not null right after construction.
 */
using bralaVik;
using bralaVik.Helpers.New;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Gradacja
{
    class WooCommerce: IGradacja
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        public WooCommerce()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<EventLogHelper>();
        }

        public bool Dokladnie()
        {
            this.ErrMsg = "Metoda nie jest zaimplementowana";
            return false;
        }

        public bool Szybko(string xml)
        {
            this.ErrMsg = "Metoda nie jest zaimplementowana";
            return false;
        }
    }
}
