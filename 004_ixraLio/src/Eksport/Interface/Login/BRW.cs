/*
 * Checks a BRW API key, taken from Wejscie.Login, by requesting the version resource. Success
 * requires status 200 and a non-empty version in the reply. The constructor fills Wyjscie and
 * Wejscie with new objects, so both are non-null before a caller assigns its own. GetWarehouse
 * returns an empty list.
 */
using System.Collections.Generic;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using Newtonsoft.Json;
using ixraLio.Eksport.Shops.Definitions.Wix.Login;
using ixraLio.Eksport.Shops;
using static ixraLio.Eksport.Shops.Castorama;
using ixraLio.Eksport.Shops.Response.Castorama;
using ixraLio.Eksport.Shops.Response.BRW;

namespace ixraLio.Eksport.Interface.Login
{
    class BRW : ILogin
    {
        public output Wyjscie { get; set; }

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

        public BRW()
        {
            Wyjscie = new output();
            Wejscie = new input();
        }
      

        public List<Warehouse> GetWarehouse()
        {

         var ret = new List<Warehouse>();
        return ret;
        }
      

        public bool Sprawdz()
        {
            bool sprawdz = false;
            var client = new Shops.BRW(Wejscie.Login, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            var message = client.DoRequest<ixraLio.Eksport.Shops.Response.BRW.Me>("version",  SendHelperREST.TypeREST.GET);
          
          
             // A 200 with a null body or an empty version fails without touching ErrMsg. Only a
             // 401 writes a message; any other code also leaves ErrMsg as it was.
             if (client.LastStatusCode == 200 && message!= null && !string.IsNullOrEmpty(message.version))
            {

                sprawdz = true;
            }
            else if (client.LastStatusCode == 401)
            {
                ErrMsg = "Podano błędny klucz api.";
                sprawdz = false;
            }



            return sprawdz;
            
         
        }
    }
}
