/*
 * Implements ILogin for elralin.online through static calls on the shop class. Sprawdz sets the
 * URL and credentials, sends one GetOrders request, and then judges the result only by the class's
 * last status code. GetWarehouse returns a new empty list.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Orders;
using System;
using System.Collections.Generic;
using ELRALINOnlineShop = ixraLio.Eksport.Shops.ELRALINOnline;

namespace ixraLio.Eksport.Interface.Login
{
    /// <summary>
    /// Connection check for elralin.online: asks for one day of orders the way its Zamowienia
    /// sibling does; any answer other than 200 fails the check.
    /// </summary>
    class ELRALINOnline : ILogin
    {
        public input Wejscie { get; set; }
        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }
        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

        public List<Warehouse> GetWarehouse()
        {
            return new List<Warehouse>();
        }

        public bool Sprawdz()
        {
            ErrMsg = String.Empty;
            try
            {
                // Called on the class, not an instance, so the status code and error texts read
                // below are those the class holds after this request.
                ELRALINOnlineShop.SetAuthorizationParams(Wejscie.Url, Wejscie.Login, Wejscie.Pwd);
                // The password also goes into the hash query value, with days 1 and limit 0. The
                // returned orders are discarded; only the status matters.
                ELRALINOnlineShop.DoRequest<List<CompanyOrderViewModel>>(string.Format("GetOrders?hash={0}&days={1}&limit={2}", Wejscie.Pwd, 1, 0), SendHelperREST.TypeREST.GET);
                if (ELRALINOnlineShop.LastStatusCode == 200)
                {
                    return true;
                }
                // Prefers the shop's error text. When that is empty, it falls back to the raw
                // response of the last request.
                ErrMsg = string.IsNullOrEmpty(ELRALINOnlineShop.ErrMsg) ? ELRALINOnlineShop.LastRequestResponse : ELRALINOnlineShop.ErrMsg;
                return false;
            }
            catch (Exception ex)
            {
                // Any exception becomes a false result carrying its message, so Sprawdz does not
                // throw.
                ErrMsg = "Wyjątek. Opis" + ex.Message;
                return false;
            }
        }
    }
}
