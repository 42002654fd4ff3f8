/*
 * Shoplo adapter for the IParametr contract where no parameter operation is supported. Each of the
 * four methods appends an EventLogHelper entry with a fixed message, the shop id from
 * Wejscie.IdUstawienia and EventType.Shoplo, then returns a failure value. The constructor creates
 * Wejscie, Wyjscie and evLog, which these methods rely on.
 */
using System;
using System.Collections.Generic;
using ixraLio.objekty.ShopEngines.Shoplo;
using ixraLio.objekty.ShopEngines.Shoplo.Responses;
using ixraLio.objekty.ShopEngines.Shoplo.Sendables;
using bralaVik.Helpers.New;
using ixraLio.ERP.web;

namespace ixraLio.Eksport.Interface.Parametr
{
    class Shoplo : objekty.ShopEngines.Shoplo.ShoploConnectableWithInput, IParametr
    {
        private input _wejscie;
        private output _wyjscie;
        private List<EventLogHelper> _evLog;
        public input Wejscie
        {
            get
            {
                return this._wejscie;
            }

            set
            {
                this._wejscie = value;
            }
        }

        public output Wyjscie
        {
            get
            {
                return this._wyjscie;
            }

            set
            {
                this._wyjscie = value;
            }
        }

        public List<EventLogHelper> evLog
        {
            get
            {
                return this._evLog;
            }

            set
            {
                this._evLog = value;
            }
        }

        public Shoplo()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// IdUstawienia is read when the entry is made, so a value set after construction is the
        /// one logged. Every call adds a further entry, so evLog grows with repeated calls.
        /// </summary>
        public bool Dokladnie()
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Funkcja Parametr nie jest obsługiwana",
                ShopId = this.Wejscie.IdUstawienia,
                Type = EventType.Shoplo
            });
            return false;
        }
        /// <summary>
        /// The parametry list is not read; the result matches the parameterless overload.
        /// </summary>
        public bool Dokladnie(List<ParametrHelper> parametry)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Funkcja Parametr nie jest obsługiwana",
                ShopId = this.Wejscie.IdUstawienia,
                Type = EventType.Shoplo
            });
            return false;
        }
        /// <summary>
        /// xmlString is ignored; only the log entry and the false result follow.
        /// </summary>
        public bool Szybko(string xmlString)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Funkcja Parametr nie jest obsługiwana",
                ShopId = this.Wejscie.IdUstawienia,
                Type = EventType.Shoplo
            });
            return false;
        }
        /// <summary>
        /// Returns null rather than an empty list, so callers must check for null before iterating.
        /// </summary>
        public List<Parametr> Pobierz()
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Funkcja Parametr nie jest obsługiwana",
                ShopId = this.Wejscie.IdUstawienia,
                Type = EventType.Shoplo
            });
            return null;
        }
    }
}
