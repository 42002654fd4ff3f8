/*
 * Provides IGradacja with stubs only: each method sets ErrMsg to a fixed not-implemented message
 * and returns false, so a caller gets a failure without any data leaving Wejscie.
 */
using System.Collections.Generic;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Gradacja
{
    class Sote : IGradacja
    {

        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// ErrMsg is not initialised here and stays null until either method assigns it.
        /// </summary>
        public Sote()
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
