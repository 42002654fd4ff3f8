/*
 * Checks Ceneo login data by building a shop client from the input's login and connection string
 * and sending one GET for payment methods as a probe. A usable reply marks the login valid. When
 * the client also reports itself authorized, its token and expiry are copied back into Wejscie.
 * Statuses 401 and 403 get their own messages. GetWarehouse returns a new empty list, so no
 * warehouses are offered.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.GetPayments;
using System.Collections.Generic;
using System.Web.Services.Description;

namespace ixraLio.Eksport.Interface.Login
{
    internal class Ceneo : ILogin
    {
        public input Wejscie { get; set; }

        public bool ModRewrite { get; set; }

        public string ErrMsg { get; set; }

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();

        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

        public List<Warehouse> GetWarehouse()
        {
            List<Warehouse> magazyny = new List<Warehouse>();

            return magazyny;
        }

        public bool Sprawdz()
        {
            bool Authorized = false;
            ixraLio.Eksport.Shops.Ceneo ceneo = new ixraLio.Eksport.Shops.Ceneo(Wejscie.Login, Wejscie.ConnStrEmo);
            // The payment-method list serves only as a probe; its content is never read beyond
            // checking that it is non-null.
            GetPayments? localResult = ceneo.DoRequest<GetPayments>($"BasketService.svc/PaymentMethods", SendHelperREST.TypeREST.GET, null, "application/json");


            // Both 200 and 204 count as success, but a null result fails the check even when one
            // of these codes was returned.
            if (localResult != null && (ceneo.LastStatusCode == 204 || ceneo.LastStatusCode == 200))
            {

                // Token, expiry and the SetKeys flag are written only when the client reports
                // authorization; a successful probe without it still returns true but leaves
                // Wejscie unchanged.
                if (ceneo.IsAuthorized)
                {
                    Wejscie.TokenDate = ceneo.TokenExpireTime;
                    Wejscie.AccessToken = ceneo.AccessToken;
                    Wejscie.SetKeys = true;
                }
                Authorized = true;
                
            }
            else
            {
                // Failures with any status other than 401 or 403 return false without touching
                // ErrMsg.
                if (ceneo.LastStatusCode == 401)
                {
                    ErrMsg = "Podano błędny klucz api.";
                    Authorized = false;
                }
                else
                {
                    if (ceneo.LastStatusCode == 403)
                    {
                        ErrMsg = "Odmowa dostępu.";
                        Authorized = false;
                    }
                }
            }

            return Authorized;
        }

    }
}
