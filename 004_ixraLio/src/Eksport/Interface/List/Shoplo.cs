/*
 * Shoplo adapter for the IList export contract that keeps only output and error state; no list
 * export is carried out for this shop engine.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Data.Common;
using System.IdentityModel.Tokens;
using System.IdentityModel.Protocols.WSTrust;
using System.Security.Policy;
using System.CodeDom.Compiler;
using System.ServiceModel.Dispatcher;
using ixraLio.objekty.ShopEngines.Shoplo.Responses;
using ixraLio.objekty.ShopEngines.Shoplo.Sendables;
using ixraLio.objekty.ShopEngines.Shoplo;

namespace ixraLio.Eksport.Interface.List
{
    class Shoplo : objekty.ShopEngines.Shoplo.ShoploConnectableWithInput, IList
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
        /// Wejscie is inherited from ShoploConnectableWithInput; both it and Wyjscie start as fresh
        /// objects.
        /// </summary>
        public Shoplo()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            
        }

        /// <summary>
        /// Leaves _raport unchanged, writes a fixed not-supported message to ErrMsg and returns
        /// false on every call.
        /// </summary>
        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            ErrMsg = "Funkcja obsługi nie istnieje";
            return false;
        }
    }
}
