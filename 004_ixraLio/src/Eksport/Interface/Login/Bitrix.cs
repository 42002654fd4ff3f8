/*
 * Checks a Bitrix connection by listing deals through crm.deal.list.json, using Shops.Bitrix built
 * from Wejscie's URL and login. It also returns a fixed set of three warehouses. The constructor
 * creates fresh input and output objects.
 */
using System.Collections.Generic;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using Newtonsoft.Json;
using static ixraLio.Eksport.Shops.Castorama;
using ixraLio.Eksport.Shops;

namespace ixraLio.Eksport.Interface.Login
{
    class Bitrix : ILogin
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

        public Bitrix()
        {
            Wyjscie = new output();
            Wejscie = new input();
        }
      

        public List<Warehouse> GetWarehouse()
        {

         // The list is built in code rather than fetched: Ids 0, 26 and 16, all Typ 1, in that
         // order.
         var ret = new List<Warehouse>() { new Warehouse() { Id=0, Name="Wszystko", Typ=1 }, new Warehouse() { Id = 26, Name = "Testy",Typ =1 }, new Warehouse() { Id = 16, Name = "Sprzedaż",Typ =1 } };
        return ret;
        }
      

        public bool Sprawdz()
        {
            bool sprawdz = false;
            var bx = new Shops.Bitrix(Wejscie.Url, Wejscie.Login, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            var message = bx.DoRequest<Shops.Response.Bitrix.Order.List.Orders>("crm.deal.list.json",  SendHelperREST.TypeREST.GET);
          
          
             // Success needs status 200 and at least one deal in result, so an account with no
             // deals fails. Unless the status is 401, ErrMsg is not set.
             if (bx.LastStatusCode == 200 && message!= null && message.result != null && message.result.Length > 0)
            {

                sprawdz = true;
            }
            else if (bx.LastStatusCode == 401)
            {
                ErrMsg = "Podano błędny klucz api.";
                sprawdz = false;
            }



            return sprawdz;
            
         
        }
    }
}
