/*
 * Implements IGradacja with two methods that send nothing: each stores a fixed not-implemented
 * message in ErrMsg and returns false, leaving Wejscie, Wyjscie and evLog as the constructor made
 * them.
 */
using System.Collections.Generic;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Gradacja
{
    partial class LeroyMerlin : IGradacja
    {

        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// ErrMsg starts as an empty string, so it is never null, even before any method has run.
        /// </summary>
        public LeroyMerlin()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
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
