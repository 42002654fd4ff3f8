/*
 * Implements the parameter interface for Sote without any shop calls. Each method adds a "Not
 * implemented" notification to evLog, tagged with the input's settings ID, and returns false or
 * null.
 */
using ixraLio.ERP.web;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Parametr
{
    class Sote : IParametr
    {
        /// <summary>
        /// Collects the notifications written by every method. The constructor creates it empty so
        /// the methods can add to it immediately.
        /// </summary>
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public Sote()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
        }
        public bool Dokladnie()
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Notification });

            return false;
        }
        /// <summary>
        /// The parameter list is ignored, and the caller always gets false.
        /// </summary>
        public bool Dokladnie(List<ParametrHelper> parametry)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Notification });

            return false;
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers must check the result before
        /// enumerating.
        /// </summary>
        public List<Parametr> Pobierz()
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Notification });
            return null;
        }

        public bool Szybko(string xmlString)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Notification });

            return false;
        }
    }
}
