/*
 * Holds the input, output, ErrMsg and evLog state for BRW parameter export. The constructor
 * creates everything except ErrMsg, so those members are not null once the object is built.
 */
using bralaVik.Helpers.New;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Parametr
{
    partial class BRW : IParametr
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        public BRW()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }
    }
}
