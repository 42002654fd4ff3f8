/*
 * Tests BOL credentials by letting Shops.BOL perform its login request with Wejscie's login,
 * password and sandbox flag, then adjusting that result by the last HTTP status code. GetWarehouse
 * returns an empty list.
 */
using System.Collections.Generic;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using Newtonsoft.Json;
using static ixraLio.Eksport.Shops.Castorama;

namespace ixraLio.Eksport.Interface.Login
{
    class BOL : ILogin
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
            Shops.BOL soap = new Shops.BOL(Wejscie.Login, Wejscie.Pwd, Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);      
            // The DoLoginRequest result stands for any status other than 200 and 401, and ErrMsg
            // is then left unchanged.
            sprawdz = soap.DoLoginRequest();
            
            if (soap.LastStatusCode == 200)
            {
                
                // Status 200 forces success whatever DoLoginRequest returned.
                sprawdz = true;
            }
            else if (soap.LastStatusCode == 401)
            {
                ErrMsg = "Podano błędne dane.";
                sprawdz = false;
            }



            return sprawdz;
            
         
        }
    }
}
