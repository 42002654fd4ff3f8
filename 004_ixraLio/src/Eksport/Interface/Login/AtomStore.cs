/*
 * Verifies AtomStore credentials through the SOAP CheckConnection call of the generated
 * AtomApiService client, pointed at Wejscie.Url. A reply equal to "ok" after trimming and
 * lowercasing means success. Any other reply text becomes ErrMsg, and exceptions put their message
 * there. GetWarehouse returns a new empty list on each call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using Newtonsoft.Json;
using static ixraLio.Eksport.Shops.Castorama;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using calbetro.WSDL.AtomApiService;

namespace ixraLio.Eksport.Interface.Login
{
    class AtomStore : ILogin
    {
        bool isDebug;

        public input Wejscie { get; set; }

        public bool ModRewrite
        {
            get; set;
        }

        public string ErrMsg
        {
            get;set;

        }
        /// <summary>
        /// The Conditional attribute drops calls to GetDebug unless DEBUG is defined, so isDebug
        /// can only become true in such builds.
        /// </summary>
        [Conditional("DEBUG")]
        void GetDebug()
        {
            isDebug = true;
        }

        public bool Sprawdz()
        {
			ErrMsg = string.Empty;
			bool sprawdz = false;

            try
            {
                // The using block disposes the client after the single call, also when the call
                // throws.
                using (var soap = new AtomApiServicePortTypeClient())
                {
                    // The endpoint address is replaced before the call. A malformed URL throws
                    // from the Uri constructor and lands in the catch.
                    soap.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Wejscie.Url));
                    var ret = soap.CheckConnection(new auth() { login = Wejscie.Login, password = Wejscie.Pwd });

                    // For a reply such as " OK " the check passes, and ErrMsg stays empty from the
                    // reset at the start.
                    if (ret.ToLower().Trim() == "ok")
                    {
                        sprawdz = true;
                    }
                    else
                    {
                        ErrMsg = ret.Trim();
                        sprawdz = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                sprawdz = false;
            }
            return sprawdz;
            
         
        }

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

       

        public List<Warehouse> GetWarehouse()
        {
            var lWarehouse = new List<Warehouse>();
            return lWarehouse;
        }
    }
}
