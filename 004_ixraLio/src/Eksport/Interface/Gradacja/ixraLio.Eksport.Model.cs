using System.Collections.Generic;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Gradacja
{
    class NotImplemented : IGradacja
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// ErrMsg starts as an empty string, so it is never null, even before a method runs.
        /// </summary>
        public NotImplemented()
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
