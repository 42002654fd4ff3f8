/*
 * Implements IGradacja without sending anything: Dokladnie and Szybko each set ErrMsg to a fixed
 * not-implemented message and return false, leaving Wejscie, Wyjscie and evLog as they are.
 */
using System.Collections.Generic;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Gradacja
{
    class AtomStoreREST : IGradacja
    {

        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// ErrMsg is left null here, so it only gets a value once one of the methods has run.
        /// </summary>
        public AtomStoreREST()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }
        public bool Dokladnie()
        {
            ErrMsg = "Metoda nie jest zaimplementowana";
            return false;
        }

        public bool Szybko(string xml)
        {
            ErrMsg = "Metoda nie jest zaimplementowana";
            return false;
        }
    }
}
