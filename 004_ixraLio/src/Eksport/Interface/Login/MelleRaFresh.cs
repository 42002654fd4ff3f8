/*
 * Sends a GET to the ouath2/authorize path through Shops.MelleRaFresh and reads the reply as the
 * LeroyMerlin Me type. The client gets the sandbox flag, connection string and settings id.
 * Success needs status 200 and a non-empty version in that reply. GetWarehouse returns an empty
 * list.
 */
using System;
using System.Collections.Generic;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using Newtonsoft.Json;
using static ixraLio.Eksport.Shops.Castorama;

namespace ixraLio.Eksport.Interface.Login
{
    /// <summary>
    /// Connection check for MelleRa Fresh using Login as the API key.
    /// </summary>
    class MelleRaFresh : ILogin
    {

        public input Wejscie { get; set; }

        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

        public bool ModRewrite
        {
            get; set;
        }

        public string ErrMsg
        {
            get;set;

        }

       public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();

        public List<Warehouse> GetWarehouse()
        {
            var lWarehouse = new List<Warehouse>();
            return lWarehouse;
        }




        public bool Sprawdz()
        {
            bool sprawdz = false;
            Shops.MelleRaFresh soap = new Shops.MelleRaFresh(Wejscie.Login, Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            var message = soap.DoRequest<ixraLio.Eksport.Shops.Response.LeroyMerlin.Me>("ouath2/authorize", SendHelperREST.TypeREST.GET);
           
          
             // A 200 reply without a version value fails and leaves ErrMsg unchanged, as does any
             // code other than 401.
             if (soap.LastStatusCode == 200 && message!= null && !String.IsNullOrEmpty(message.version))
            {

                sprawdz = true;
            }
            else if (soap.LastStatusCode == 401)
            {
                ErrMsg = "Podano błędny klucz api.";
                sprawdz = false;
            }



            return sprawdz;
            
         
        }
    }
}
