/*
 * Checks Wix credentials by fetching order settings through Shops.Wix, built from the connection
 * string, login, password and settings id. Only the status code decides the result: 200 gives "OK"
 * and true, anything else gives false with an error text that carries the code. GetWarehouse
 * returns an empty list.
 */
using System.Collections.Generic;

using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Wix.Login;
using Newtonsoft.Json;
using static ixraLio.Eksport.Shops.Castorama;

namespace ixraLio.Eksport.Interface.Login
{
    class Wix : ILogin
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
            var wix= new Shops.Wix(Wejscie.ConnStrEmo, Wejscie.Login, Wejscie.Pwd, Wejscie.IdUstawienia);

         // The parsed settings are not read; only LastStatusCode matters below.
         var message=  wix.DoRequest<ixraLio.Eksport.Shops.Definitions.Wix.Login.Settings>(@"ecom/v1/orders-settings", SendHelperREST.TypeREST.GET, null,null,false);


            if (wix.LastStatusCode == 200)
            {
                ErrMsg = "OK";
                sprawdz = true;
            }
            else 
            {
                // For a 404, ErrMsg ends with "Kod:404", the status number appended without a
                // space.
                ErrMsg = "Błąd połączenia. Kod:" + wix.LastStatusCode;
                sprawdz = false;
            }



            return sprawdz;
            
         
        }
    }
}
