/*
 * An IParametr implementation with no working member. Each of the four interface methods adds a
 * Warning entry reading "Not implemented", tagged with Wejscie.IdUstawienia, and returns false or
 * an empty list. Repeated calls add one entry each, so evLog grows by one with every call.
 */
using bralaVik.Helpers.New;
using ixraLio.ERP.web;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Parametr
{
    class Ebay : IParametr
    {
        public List<EventLogHelper> evLog { get; set; }

        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public Ebay()
        {
            Wejscie = new input();
            Wyjscie = new output();
            // Must exist before any method runs, since every method adds to it.
            evLog = new List<EventLogHelper>();
        }
        public bool Dokladnie()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Warning
            });
            return false;
        }

        public bool Dokladnie(List<ERP.web.ParametrHelper> parametry)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Warning
            });
            return false;
        }

        public List<Parametr> Pobierz()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Warning
            });
            // Returns an empty list rather than null, so callers can loop over the result
            // directly.
            return new List<Parametr>();
        }

        public bool Szybko(string xmlString)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Warning
            });
            return false;
        }
    }
}
