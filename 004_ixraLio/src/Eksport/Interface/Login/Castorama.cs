/*
 * Checks a Castorama API key, read from Wejscie.Login, by requesting the version resource, with
 * the sandbox or live choice passed on from Wejscie.Sandbox. The result is true only for status
 * 200 with a non-empty version. GetWarehouse returns an empty list.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Spreadsheet;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using Newtonsoft.Json;
using static ixraLio.Eksport.Shops.Castorama;

namespace ixraLio.Eksport.Interface.Login
{
    class Castorama : ILogin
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
            Shops.Castorama soap = new Shops.Castorama(Wejscie.Login,  Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            var message = soap.DoRequest<ixraLio.Eksport.Shops.Response.Castorama.Me>("version", SendHelperREST.TypeREST.GET);
           
          
             // A 200 without a version fails and leaves ErrMsg unchanged. Only a 401 writes a
             // message; any other code also leaves ErrMsg as it was.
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
