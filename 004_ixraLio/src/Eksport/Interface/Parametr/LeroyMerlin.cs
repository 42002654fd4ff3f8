/*
 * Holds the input, output, ErrMsg and evLog state for LeroyMerlin parameter export. The
 * constructor creates Wejscie, Wyjscie and evLog, and leaves ErrMsg null until something sets it.
 */
using bralaVik.Helpers.New;
using ixraLio.ERP.web;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Parametr
{
    partial class LeroyMerlin : IParametr
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        public LeroyMerlin()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }
    }
}
