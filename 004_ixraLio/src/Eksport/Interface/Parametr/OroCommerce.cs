/*
 * Implements IParametr without sending anything to the shop. Each method appends an Info entry to
 * evLog, tagged with Wejscie.IdUstawienia, and returns false, or null for Pobierz.
 */
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Parametr
{
    class OroCommerce : IParametr
    {
        public ixraLio.Eksport.Interface.input Wejscie { get; set; }
        public ixraLio.Eksport.Interface.output Wyjscie { get; set; }
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Creates empty Wejscie, Wyjscie and evLog so the logging calls work right after
        /// construction.
        /// </summary>
        public OroCommerce()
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

        public bool Szybko(string xmlString)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Info });
            return false;
        }

        public List<ixraLio.Eksport.Interface.Parametr.Parametr> Pobierz()
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = bralaVik.Helpers.New.EventType.Info });
            // Returns null rather than an empty list, so a caller must check the result before
            // enumerating it.
            return null;
        }
    }
}
