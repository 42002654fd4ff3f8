/*
 * Satisfies IGradacja with two methods that only report failure: each writes a fixed
 * not-implemented message into ErrMsg and returns false, without reading Wejscie, filling Wyjscie
 * or adding to evLog.
 */
using System.Collections.Generic;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Gradacja
{
    class BOL : IGradacja
    {

        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// ErrMsg starts as an empty string rather than null, so a caller may read it before any
        /// method has run.
        /// </summary>
        public BOL()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
            evLog = new List<EventLogHelper>();
        }
        public bool Dokladnie()
        {
            ErrMsg = "Funkcja nie została jeszcze zaimplementowana.";
            return false;
        }

        public bool Szybko(string xml)
        {
            ErrMsg = "Funkcja nie została jeszcze zaimplementowana.";
            return false;
        }
    }
}
