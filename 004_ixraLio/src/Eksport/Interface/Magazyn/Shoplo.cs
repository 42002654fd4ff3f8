/*
 * Shoplo adapter for the IMagazyn contract with no stock synchronisation of its own; it only
 * carries input, output and an error message.
 */
using Newtonsoft.Json;
using ixraLio.objekty.ShopEngines.Shoplo.Responses;
using ixraLio.objekty.ShopEngines.Shoplo.Sendables;
using ixraLio.objekty.ShopEngines.Shoplo;
namespace ixraLio.Eksport.Interface.Magazyn
{
    class Shoplo : objekty.ShopEngines.Shoplo.ShoploConnectableWithInput, IMagazyn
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


        public Shoplo()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();            
        }

        /// <summary>
        /// Sets the fixed not-supported message in ErrMsg yet returns true, so a caller that checks
        /// only the result treats the call as successful.
        /// </summary>
        public bool Szybko()
        {
            ErrMsg = "Funkcja obsługi nie istnieje";
            return true;

        }
    }
}
