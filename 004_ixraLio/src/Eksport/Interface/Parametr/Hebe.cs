/*
 * Implements IParametr without sending anything: each of the four methods appends an Info entry to
 * evLog and returns false, or an empty list for Pobierz. The constructor creates Wejscie, Wyjscie
 * and evLog, so these calls work straight after construction; each one reads Wejscie.IdUstawienia
 * to tag its log entry.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using ixraLio.Eksport.Shops;
using DocumentFormat.OpenXml.Office2010.Word;
using System.Data.Common.CommandTrees;
using System.Timers;


namespace ixraLio.Eksport.Interface.Parametr
{
    class Hebe : IParametr
    {
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }
        public ixraLio.Eksport.Interface.input Wejscie { get; set; }
        public ixraLio.Eksport.Interface.output Wyjscie { get; set; }

        public Hebe()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
        }


        public bool Dokladnie()
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Info });
            return false;
        }

        public bool Dokladnie(List<ERP.web.ParametrHelper> parametry)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Info });
            return false;
        }

        public List<ixraLio.Eksport.Interface.Parametr.Parametr> Pobierz()
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Info });
            // Pobierz returns an empty list rather than null, so callers can enumerate the result
            // without a null check.
            return new List<Parametr>();
        }

        public bool Szybko(string xmlString)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = @"Not implemented", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Info });
            return false;
        }
    }
}
