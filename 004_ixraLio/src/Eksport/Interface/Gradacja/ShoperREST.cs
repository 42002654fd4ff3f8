/*
 * Implements IGradacja without any transfer: Dokladnie and Szybko each assign a fixed
 * not-implemented message to ErrMsg and return false, leaving Wejscie, Wyjscie and evLog
 * untouched.
 */
using System.Collections.Generic;
using System.Windows;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Gradacja
{
    class ShoperREST : IGradacja
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Only the three objects are built here; ErrMsg keeps its default null until a method
        /// runs.
        /// </summary>
        public ShoperREST()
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
