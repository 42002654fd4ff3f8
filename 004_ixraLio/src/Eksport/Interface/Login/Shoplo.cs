/*
 * Shoplo adapter for the ILogin contract whose only real work is a connection test: Sprawdz
 * succeeds when a product count can be read through the inherited ShoploConnector. Warehouses are
 * not read from the shop.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using ixraLio.objekty.ShopEngines.Shoplo;
using ixraLio.objekty.ShopEngines.Shoplo.Sendables;
using System.ServiceModel.Channels;
using bralaVik.Helpers.New;
using ixraLio.objekty.ShopEngines.Shoplo.Responses;

namespace ixraLio.Eksport.Interface.Login
{
    class Shoplo : objekty.ShopEngines.Shoplo.ShoploConnectableWithInput, ILogin
    {
        #region Właściwości

        private bool _ModRewrite = false;
        public bool ModRewrite
        {
            get
            {
                return _ModRewrite;
            }
            set
            {
                _ModRewrite = value;
            }
        }

        private string _err = null;
        public string ErrMsg
        {
            get
            {
                return _err;
            }
            set
            {
                _err = value;
            }
        }

        /// <summary>
        /// The product count from GetResourceCount is discarded; only whether the call throws
        /// matters. On an exception ErrMsg takes its message and false is returned, while a
        /// successful call leaves ErrMsg as it was.
        /// </summary>
        public bool Sprawdz()
        {
            bool result = true;
            
            try
            {
                ShoploHelper.GetResourceCount(this.ShoploConnector, "products", null);
            }
            catch (Exception Ex)
            {
                result = false;
                this.ErrMsg = Ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Builds a new empty list on each call and neither reads nor fills the Warehouses
        /// property.
        /// </summary>
        public List<Warehouse> GetWarehouse()
        {
            return new List<Warehouse>();
        }

        public Shoplo()
        {

        }
        #endregion
    

        public System.Collections.Generic.List<Warehouse> Warehouses { get; set; } = new System.Collections.Generic.List<Warehouse>();
        public System.Collections.Generic.List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; } = new System.Collections.Generic.List<bralaVik.Helpers.New.EventLogHelper>();
    }
}
