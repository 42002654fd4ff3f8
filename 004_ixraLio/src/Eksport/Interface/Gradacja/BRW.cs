/*
 * Gives IGradacja an implementation whose Dokladnie and Szybko do no work: each stores a fixed
 * not-implemented message in ErrMsg and returns false, ignoring Wejscie and leaving Wyjscie and
 * evLog unchanged.
 */
using System.Collections.Generic;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Gradacja
{
    partial class BRW : IGradacja
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }
		
        /// <summary>
        /// Unlike some sibling classes, ErrMsg is not initialised here and stays null until a
        /// method sets it.
        /// </summary>
        public BRW()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }
    

        public bool Dokladnie()
        {
            ErrMsg = "Ta funkcja nie została jeszcze zaimplementowana.";
            return false;
        }

        public bool Szybko(string xml)
        {
            ErrMsg = "Ta funkcja nie została jeszcze zaimplementowana.";
            return false;
        }
    }
}
