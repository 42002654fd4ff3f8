/*
 * Checks a connection by passing the login, password, URL and settings id to the static
 * Shops.PrestaShopREST helper and then calling its Authorize. When that returns false, ErrMsg
 * combines a fixed hint with the helper's last request status and error text. Any exception is
 * caught and reported with its message. GetWarehouse returns an empty list.
 */
using bralaVik.Helpers.New;
using Newtonsoft.Json;
using OAuth;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using ixraLio.Eksport.Shops;
using Chilkat;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Login
{
    class PrestaAPI : ILogin
    {
        public input Wejscie { get; set; }

        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }

        public bool Sprawdz()
        {
            try
            {
                // The parameters are set before Authorize, which receives the same settings id.
                Shops.PrestaShopREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
                if (Shops.PrestaShopREST.Authorize(Wejscie.IdUstawienia))
                {
                    return true;
                }
                else
                {
                    // Environment.NewLine puts the status code and the helper's error text on
                    // separate lines.
                    ErrMsg = string.Format("Podałeś błędny login lub hasło albo przyjazny URL nie został włączony na sklepie PrestaShop. Kod odpowiedzi serwera: {0}{1}Opis błędu: {2}",
                        Shops.PrestaShopREST.LastRequestStatus, Environment.NewLine, Shops.PrestaShopREST.ErrMsg);
                    return false;
                }
            }
            catch (Exception ec)
            {
                ErrMsg = "Bląd podczas logowania do PrestaAPI: " + ec.Message;
                return false;
            }
        }

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

        public List<Warehouse> GetWarehouse()
        {
            var result = new List<Warehouse>();

            return result;
        }
    }
}
