/*
 * Fulfils IGradacja with stub methods: Dokladnie and Szybko each store a fixed not-implemented
 * message in ErrMsg and return false, without using Wejscie or writing to Wyjscie or evLog.
 */
using System.Collections.Generic;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Gradacja
{
    class Ebay : IGradacja
    {

        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// ErrMsg is set to an empty string so it is never null, even before either method is
        /// called.
        /// </summary>
        public Ebay()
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
