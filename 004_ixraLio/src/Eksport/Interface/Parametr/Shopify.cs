/*
 * Implements the parameter interface for Shopify without any shop calls. Each of the four methods
 * adds a "Not implemented" notification to evLog, tagged with the input's settings ID, and reports
 * failure.
 */
using ixraLio.ERP.web;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Parametr
{
    class Shopify : IParametr
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        /// <summary>
        /// Nothing in this class assigns it; log messages go to evLog instead.
        /// </summary>
        public string ErrMsg { get; set; }

        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }

        public Shopify()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
        }             
        /// <summary>
        /// Unlike the other shop classes, it returns an empty list rather than null, so callers can
        /// enumerate the result directly.
        /// </summary>
        public List<Parametr> Pobierz()
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Notification });

            return new List<Parametr>();
        }        
        public bool Dokladnie()
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Notification });

            return false;
        }
        /// <summary>
        /// Returns false for any input, including a non-empty list, so every export sent here is
        /// seen as failed.
        /// </summary>
        public bool Dokladnie(List<ParametrHelper> parametry)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Notification });

            return false;
        }        
        public bool Szybko(string xmlString)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Notification });

            return false;
        }
        
    }
}
