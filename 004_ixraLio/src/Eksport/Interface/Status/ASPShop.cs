/*
 * Order-status operations for a REST shop connection built from Wejscie. GETstatus lists the
 * shop's statuses, and the three Wyslij methods post one status change for Wejscie.Status. Each
 * builds its own Shops.ASPShop client and an auth object whose user and optional token come from
 * splitting Wejscie.Login on a pipe. The other lookup methods make no request and return either a
 * single placeholder entry with Id 0 or an empty list. Results come back as a bool plus ErrMsg,
 * which each sending method clears first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using bralaVik.Helpers;
using ixraLio.Eksport.Shops;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Status
{
    class ASPShop : IStatus
    {
        #region IStatus Members

        public Eksport.Interface.input Wejscie { get; set; }
        public Eksport.Interface.output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        #endregion

        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Creates empty input and output objects and an empty log so every property is non-null
        /// before a caller replaces Wejscie.
        /// </summary>
        public ASPShop()
        {
            Wejscie = new Eksport.Interface.input();
            Wyjscie = new Eksport.Interface.output();
            ErrMsg = string.Empty;
            evLog = new List<EventLogHelper>();
        }

        public List<ShopStatus> GETChannels()
        {
            // Placeholder only, one entry with Id 0; unlike the four methods below, its SKU is "0"
            // rather than an empty string.
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = "0", Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETDeliveries()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETPayments()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        /// <summary>
        /// Returns an empty list without contacting the shop.
        /// </summary>
        public List<Order> GetChanges()
        {
            return new List<Order>();
        }

        /// <summary>
        /// Placeholder entry with SKU BRAK, the same shape GETstatus uses for its first entry.
        /// </summary>
        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, Name = "-bez wyboru-", SKU = "BRAK" } };
        }

        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, Name = "-bez wyboru-", SKU = "BRAK" } };
        }

        public List<ShopStatus> GETstatus()
        {
            // The Id 0 placeholder is added first and stays at index 0, so a caller sees it even
            // when the request returns null.
            List<ShopStatus> wynik = new List<ShopStatus>();
            wynik.Add(new ShopStatus() { Id = 0, Name = "Brak ustawień", SKU = "BRAK" });

            Shops.ASPShop sklep = new Shops.ASPShop(Wejscie.ConnStrCalbetro, Wejscie.IdUstawienia);

            // Runs with Wejscie.Url before the request is built, so Url must already be set.
            sklep.ForceAuthorizationIfNecessary(Wejscie.Url);

            Interface.Produkt.ASPShops.OnlyAuth.Auth auth = new Produkt.ASPShops.OnlyAuth.Auth();
            // Login may carry a token after a pipe: user|tok gives auth_user user and auth_token
            // tok; a|b|c gives token b and ignores c; with no pipe auth_token stays unset.
            string[] split = Wejscie.Login.Split('|');
            auth.auth_user = split[0];
            if (split.Count() > 1)
            {
                auth.auth_token = split[1];
            }
            auth.auth_pwd = Wejscie.Pwd;

            // Statuses are fetched with POST; each returned status is added with its numeric id
            // reused as SKU text, so id 7 gives SKU 7.
            Interface.Status.ASPShops.Statuses response = sklep.DoRequest<Interface.Status.ASPShops.Statuses>("orders/statuses", Eksport.SendHelperREST.TypeREST.POST, auth);

            if (response != null)
                foreach (Interface.Status.ASPShops.Datum status in response.data)
                {
                    wynik.Add(new ShopStatus() { Id = status.id, Name = status.name, SKU = status.id.ToString() });
                }

            return wynik;
        }

        public bool Wyslij()
        {
            ErrMsg = string.Empty;
            bool wynik = false;

            // When BezStatusu is set, no request is made and the method reports success.
            if (!Wejscie.Status.BezStatusu)
            {
                Shops.ASPShop sklep = new Shops.ASPShop(Wejscie.ConnStrCalbetro, Wejscie.IdUstawienia);

                sklep.ForceAuthorizationIfNecessary(Wejscie.Url);

                Interface.Status.ASPShops.SetStatus.Auth auth = new Interface.Status.ASPShops.SetStatus.Auth();
                string[] split = Wejscie.Login.Split('|');
                auth.auth_user = split[0];
                if (split.Count() > 1)
                {
                    auth.auth_token = split[1];
                }
                auth.auth_pwd = Wejscie.Pwd;

                // OrderId is narrowed to int with an explicit cast, so it must fit in int range.
                auth.order_id = (int)Wejscie.Status.OrderId;
                auth.order_status_id = Wejscie.Status.Id;

                Interface.Status.ASPShops.SetStatus.Response response = sklep.DoRequest<Interface.Status.ASPShops.SetStatus.Response>("orders/change-status", Eksport.SendHelperREST.TypeREST.POST, auth);

                // Three outcomes: success true gives true, success false copies the server's msg
                // into ErrMsg, and a null response gets a fixed empty-reply message.
                if (response != null && response.success)
                {
                    wynik = true;
                }
                else if (response != null && (response.success == false))
                {
                    wynik = false;
                    ErrMsg = response.msg;
                }
                else
                {
                    wynik = false;
                    ErrMsg = "Odpowiedź serwera była pusta.";
                }
            }
            else
            {
                wynik = true;
            }

            return wynik;
        }

        /// <summary>
        /// Sends the same change-status request as Wyslij but without the BezStatusu check, so a
        /// request is always sent.
        /// </summary>
        public bool WyslijFlaga()
        {
            ErrMsg = string.Empty;
            bool wynik = false;

            Shops.ASPShop sklep = new Shops.ASPShop(Wejscie.ConnStrCalbetro, Wejscie.IdUstawienia);

            sklep.ForceAuthorizationIfNecessary(Wejscie.Url);

            Interface.Status.ASPShops.SetStatus.Auth auth = new Interface.Status.ASPShops.SetStatus.Auth();
            string[] split = Wejscie.Login.Split('|');
            auth.auth_user = split[0];
            if (split.Count() > 1)
            {
                auth.auth_token = split[1];
            }
            auth.auth_pwd = Wejscie.Pwd;

            auth.order_id = (int)Wejscie.Status.OrderId;
            auth.order_status_id = Wejscie.Status.Id;

            Interface.Status.ASPShops.SetStatus.Response response = sklep.DoRequest<Interface.Status.ASPShops.SetStatus.Response>("orders/change-status", Eksport.SendHelperREST.TypeREST.POST, auth);

            if (response != null && response.success)
            {
                wynik = true;
            }
            else if (response != null && (response.success == false))
            {
                wynik = false;
                ErrMsg = response.msg;
            }
            else
            {
                wynik = false;
                ErrMsg = "Odpowiedź serwera była pusta.";
            }

            return wynik;
        }

        /// <summary>
        /// Same request and result handling as WyslijFlaga; both send Wejscie.Status.Id as the new
        /// status.
        /// </summary>
        public bool WyslijKoniec()
        {
            ErrMsg = string.Empty;
            bool wynik = false;

            Shops.ASPShop sklep = new Shops.ASPShop(Wejscie.ConnStrCalbetro, Wejscie.IdUstawienia);

            sklep.ForceAuthorizationIfNecessary(Wejscie.Url);

            Interface.Status.ASPShops.SetStatus.Auth auth = new Interface.Status.ASPShops.SetStatus.Auth();
            string[] split = Wejscie.Login.Split('|');
            auth.auth_user = split[0];
            if (split.Count() > 1)
            {
                auth.auth_token = split[1];
            }
            auth.auth_pwd = Wejscie.Pwd;

            auth.order_id = (int)Wejscie.Status.OrderId;
            auth.order_status_id = Wejscie.Status.Id;

            Interface.Status.ASPShops.SetStatus.Response response = sklep.DoRequest<Interface.Status.ASPShops.SetStatus.Response>("orders/change-status", Eksport.SendHelperREST.TypeREST.POST, auth);

            if (response != null && response.success)
            {
                wynik = true;
            }
            else if (response != null && (response.success == false))
            {
                wynik = false;
                ErrMsg = response.msg;
            }
            else
            {
                wynik = false;
                ErrMsg = "Odpowiedź serwera była pusta.";
            }

            return wynik;
        }

        /// <summary>
        /// Returns an empty list; no request is made.
        /// </summary>
        public List<ShopStatus> GETFields()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETSets()
        {
            return new List<ShopStatus>();
        }

    }
}
