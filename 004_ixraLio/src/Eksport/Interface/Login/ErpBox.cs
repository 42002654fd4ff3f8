/*
 * Runs the ErpBox authorization flow for one shop setting and records each step in evLog. It
 * passes client id, secret, authorization code, login, password and token date to the ERPBOX
 * client and forces authorization in renewal mode. It then merges the client's own log entries,
 * stamped with the setting id. On success the new access token, refresh token and expiry are
 * written back into Wejscie, and SetKeys is raised only when the tokens differ from the stored
 * Login and Pwd. On failure ErrMsg is filled from the most specific source available, and
 * exceptions become ErrMsg with a false result.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Login
{
    internal class ErpBox : ILogin
    {
        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }
        public input Wejscie { get; set; }

        public bool Sprawdz()
        {
            bool zwrot = true;
            // Reset up front, so only the success branch below can raise it again.
            Wejscie.SetKeys = false;
            try
            {

                evLog.Add(new EventLogHelper() { ShopId = Wejscie.IdUstawienia, ErrMsg = "Rozpoczęcie logowania", Type = EventType.Info, SKU = "Auth" });
                ERPBOX ErpBox = new ERPBOX(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                ErpBox.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.KodAutoryzacji, Wejscie.Login, Wejscie.Pwd, Wejscie.TokenDate);
                ErpBox.IsRenewal = true;
                ErpBox.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                // The client's entries get this setting's id before the merge, so every entry
                // added to evLog carries the same ShopId.
                ErpBox.evLog.ForEach(a => a.ShopId = Wejscie.IdUstawienia);
                evLog.AddRange(ErpBox.evLog);

                if (ErpBox.IsAuthorized)
                {
                    evLog.Add(new EventLogHelper() { ShopId = Wejscie.IdUstawienia, ErrMsg = "Autoryzacja pozytywna", Type = EventType.Info, SKU = "Auth" });
                    // Login and Pwd are compared with the client's access and refresh tokens; if
                    // either differs, SetKeys becomes true. For example, a renewed access token
                    // differs from Login, so new keys are flagged. Tokens and expiry are copied in
                    // both cases.
                    if (Wejscie.Login != ErpBox.AccessToken || Wejscie.Pwd != ErpBox.RefreshToken)
                    {
                        Wejscie.SetKeys = true;
                        evLog.Add(new EventLogHelper() { ShopId = Wejscie.IdUstawienia, ErrMsg = "Zmiana kluczy", Type = EventType.Info, SKU = "Auth" });
                    }
                    else
                    {
                        evLog.Add(new EventLogHelper() { ShopId = Wejscie.IdUstawienia, ErrMsg = "Brak zmiany kluczy", Type = EventType.Info, SKU = "Auth" });
                        Wejscie.SetKeys = false;
                    }
                    Wejscie.TokenDate = ErpBox.TokenExpireTime;
                    Wejscie.AccessToken = ErpBox.AccessToken;
                    Wejscie.RefreshToken = ErpBox.RefreshToken;
                    return true;
                }
                else
                {
                    evLog.Add(new EventLogHelper() { ShopId = Wejscie.IdUstawienia, ErrMsg = "Autoryzacja negatywna. Kod: " + ErpBox.LastStatusCode.ToString(), Type = EventType.Error, SKU = "Auth" });
                    // Message order is the client's ErrMsg first, then error_description of the
                    // last error, and then a text built from status code and raw response, with a
                    // fixed fallback when the response is empty. The first branch logs and returns
                    // on its own.
                    if (!string.IsNullOrEmpty(ErpBox.ErrMsg))
                    {
                        evLog.Add(new EventLogHelper() { ShopId = Wejscie.IdUstawienia, ErrMsg = "Błąd: " + ErpBox.ErrMsg, Type = EventType.Error, SKU = "Auth" });
                        ErrMsg = ErpBox.ErrMsg;
                        return false;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(ErpBox.LastErrorOccurred?.error_description))
                        {
                            ErrMsg = ErpBox.LastErrorOccurred?.error_description;
                        }
                        else
                        {
                            ErrMsg = $"Błąd {ErpBox.LastStatusCode}. Odpowiedź : {(!string.IsNullOrEmpty(ErpBox.LastRequestResponse) ? ErpBox.LastRequestResponse : "Brak autorzyacji")}";
                        }
                    }
                    evLog.Add(new EventLogHelper() { ShopId = Wejscie.IdUstawienia, ErrMsg = "Błąd: " + ErrMsg, Type = EventType.Error, SKU = "Auth" });

                    return false;
                }

            }
            catch (Exception ex)
            {
                zwrot = false;
                ErrMsg = ex.Message;
            }
            return zwrot;
        }

        public List<Warehouse> GetWarehouse()
        {
            List<Warehouse> magazyny = new List<Warehouse>();
            return magazyny;
        }

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();
    }
}
