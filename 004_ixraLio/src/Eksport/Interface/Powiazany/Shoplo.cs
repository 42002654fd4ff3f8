/*
 * Shoplo adapter for the IPowiazany contract that holds input, output and error state and performs
 * no synchronisation.
 */
using Newtonsoft.Json;
using ixraLio.objekty.ShopEngines.Shoplo;
using ixraLio.objekty.ShopEngines.Shoplo.Sendables;
using System.ServiceModel.Channels;
using bralaVik.Helpers.New;
using ixraLio.objekty.ShopEngines.Shoplo.Responses;

namespace ixraLio.Eksport.Interface.Powiazany
{
    class Shoplo : objekty.ShopEngines.Shoplo.ShoploConnectableWithInput, IPowiazany
    {
        private output _wyjscie;
        private string _errMsg;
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

        public string ErrMsg
        {
            get
            {
                return this._errMsg;
            }

            set
            {
                this._errMsg = value;
            }
        }


        /// <summary>
        /// Wejscie is inherited; the constructor only gives it and Wyjscie fresh objects.
        /// </summary>
        public Shoplo()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();            
        }

        /// <summary>
        /// Sets the fixed not-supported message in ErrMsg and returns false on every call, unlike
        /// the Magazyn adapter's Szybko, which returns true.
        /// </summary>
        public bool Szybka()
        {
            ErrMsg = "Funkcja obsługi nie istnieje";
            return false;
        }
    }
}
