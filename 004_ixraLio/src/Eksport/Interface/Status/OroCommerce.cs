/*
 * Pushes an order's status to a shop's REST API and lists the shop's order statuses; the remaining
 * lookups return a fixed single entry or an empty list without any request. Each network method
 * builds its own Chilkat Http object and sets a WSSE UsernameToken header (X-WSSE) from a fresh
 * nonce, the local time and Wejscie.Pwd, adding basic authentication when Wejscie.AuthBasic is
 * set. GETstatus reads the status list with a GET, while Wyslij and WyslijKoniec PUT a
 * StatusConfirm JSON body to orders/{id}. Results go out through the return value and the shared
 * ErrMsg property, which each of these calls clears first.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Status
{
    class OroCommerce : IStatus
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Initialises every property to an empty value so callers can fill Wejscie before calling
        /// the send or fetch methods.
        /// </summary>
        public OroCommerce()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
            evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
        }

        /// <summary>
        /// These lookups query nothing and return one entry with Id 0; GETChannels gives it SKU
        /// "0", and the next four give it an empty SKU.
        /// </summary>
        public List<ShopStatus> GETChannels()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = "0", Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETDeliveries()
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
        /// Sends the status held in Wejscie.Status, addressing the order by OrderId. When
        /// BezStatusu is set, nothing is sent and the result is true. If the Chilkat unlock fails,
        /// no request is made and the method returns false with ErrMsg left empty.
        /// </summary>
        public bool Wyslij()
        {
            ErrMsg = string.Empty;
            bool res = false;
            if (!Wejscie.Status.BezStatusu)
            {
                try
                {
                    GETstatus();
                    string key = string.Empty;
                    // A status Id of 0 or below leaves key empty, so an empty status string is
                    // sent; otherwise the code sent is Wejscie.Status.SKU, not a value looked up
                    // from the GETstatus list.
                    if (Wejscie.Status.Id > 0)
                    {
                        key = Wejscie.Status.SKU;
                    }
                    // Wejscie.Url is used as a prefix with no separator added, so it must end with
                    // a slash; a base ending in "api/" and OrderId 15 give "api/orders/15".
                    string url = string.Format("{0}orders/{1}", Wejscie.Url, Wejscie.Status.OrderId);

                    using (Chilkat.Http http = new Chilkat.Http())
                    {
                        http.UseIEProxy = true;

                        Chilkat.Global glob = new Chilkat.Global();
                        bool success = glob.UnlockBundle("CHILKAT_UNLOCK_CODE_PLACEHOLDER");
                        if (success)
                        {
                            // The header carries the Base64 nonce, while the digest is computed
                            // over the decoded raw nonce, the created timestamp and the password
                            // joined in that order, as the WSSE UsernameToken scheme requires;
                            // created is local time with its UTC offset.
                            string nonce = ixraLio.Eksport.Interface.Login.OroCommerce.Base64Encode(OAuth.OAuthTools.GetNonce());
                            string created = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
                            string digest = ixraLio.Eksport.Interface.Login.OroCommerce.Sha1(ixraLio.Eksport.Interface.Login.OroCommerce.Base64Decode(nonce) + created + Wejscie.Pwd);
                            string authHeader = string.Format("UsernameToken Username=\"{0}\", PasswordDigest=\"{1}\", Nonce=\"{2}\", Created=\"{3}\"", Wejscie.Login, digest, nonce, created);
                            http.SetRequestHeader("X-WSSE", authHeader);
                            if (Wejscie.AuthBasic)
                            {
                                http.BasicAuth = true;
                                http.Login = Wejscie.LoginBasic;
                                http.Password = Wejscie.PwdBasic;
                            }
                            
                            StatusConfirm data = new StatusConfirm();
                            data.identifier = Wejscie.Status.DokumnetSubiektNumer;
                            data.status = key;

                            string postData = Newtonsoft.Json.JsonConvert.SerializeObject(data);

                            // Only LastStatus decides the result; the response body is not read.
                            string response = http.PutText(url, postData, "UTF-8", "", false, false);
                            // 204 No Content is the only accepted code, so even a 200 yields
                            // false, with the code and Chilkat's LastErrorText in ErrMsg.
                            if (http.LastStatus == 204)
                            {
                                res = true;
                                ErrMsg = "OK";
                            }
                            else
                            {
                                res = false;
                                ErrMsg = "Kod błędu: " + http.LastStatus.ToString() + ", " + http.LastErrorText + ".";
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, from the request or from serialization, becomes false with
                    // its message in ErrMsg.
                    ErrMsg = "Wyjątek przy aktualizacji statusów. Opis: " + ex.Message;
                    res = false;
                }
            }
            else
            {
                res = true;
            }

            return res;
        }

        /// <summary>
        /// Works like Wyslij, but it ignores BezStatusu and addresses the order by OrderNumer
        /// instead of OrderId. It also finds the status code by matching Wejscie.Status.Id against
        /// the Ids from GETstatus. If nothing matches, key stays empty. Id 0 matches the leading
        /// entry, whose SKU is empty, so an empty status is sent.
        /// </summary>
        public bool WyslijKoniec()
        {
            ErrMsg = string.Empty;
            bool res = false;
            try
            {
                var statusList = GETstatus();
                string key = string.Empty;
                foreach (var status in statusList)
                {
                    if (status.Id == Wejscie.Status.Id)
                    {
                        key = status.SKU;
                        break;
                    }
                }

                string url = string.Format("{0}orders/{1}", Wejscie.Url, Wejscie.Status.OrderNumer);


                using (Chilkat.Http http = new Chilkat.Http())
                {
                    http.UseIEProxy = true;

                    // If the unlock fails, res stays false and ErrMsg keeps whatever GETstatus
                    // left in it.
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER"))
                    {
                        string nonce = ixraLio.Eksport.Interface.Login.OroCommerce.Base64Encode(OAuth.OAuthTools.GetNonce());
                        string created = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
                        string digest = ixraLio.Eksport.Interface.Login.OroCommerce.Sha1(ixraLio.Eksport.Interface.Login.OroCommerce.Base64Decode(nonce) + created + Wejscie.Pwd);
                        string authHeader = string.Format("UsernameToken Username=\"{0}\", PasswordDigest=\"{1}\", Nonce=\"{2}\", Created=\"{3}\"", Wejscie.Login, digest, nonce, created);
                        http.SetRequestHeader("X-WSSE", authHeader);
                        if (Wejscie.AuthBasic)
                        {
                            http.BasicAuth = true;
                            http.Login = Wejscie.LoginBasic;
                            http.Password = Wejscie.PwdBasic;
                        }
                        
                        StatusConfirm data = new StatusConfirm();
                        data.identifier = Wejscie.Status.DokumnetSubiektNumer;
                        data.status = key;

                        string postData = Newtonsoft.Json.JsonConvert.SerializeObject(data);

                        string response = http.PutText(url, postData, "UTF-8", "", false, false);
                        if (http.LastStatus == 204)
                        {
                            res = true;
                            ErrMsg = "OK";
                        }
                        else
                        {
                            res = false;
                            ErrMsg = "Kod błędu: " + http.LastStatus.ToString() + ", " + http.LastErrorText + ".";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Wyjątek przy aktualizacji statusów. Opis: " + ex.Message;
                res = false;
            }

            return res;
        }

        public bool WyslijFlaga()
        {
            ErrMsg = string.Empty;
            return false;
        }

        /// <summary>
        /// JSON body of the PUT. Newtonsoft writes the property names exactly as declared:
        /// identifier carries DokumnetSubiektNumer and status carries the shop status code.
        /// </summary>
        public class StatusConfirm
        {
            public string status { get; set; }
            public string identifier { get; set; }
        }


        /// <summary>
        /// One element of the JSON array returned by the statuses GET; its string id becomes both
        /// the SKU and, through GetHashCode, the numeric Id.
        /// </summary>
        public class Status
        {
            public string id { get; set; }
            public string name { get; set; }
            public int priority { get; set; }
            public bool _default { get; set; }
        }

        /// <summary>
        /// Returns the shop's statuses after a fixed Id 0 entry, so the list is never empty. A
        /// non-200 code or a blank body leaves only that entry and puts the code and status text in
        /// ErrMsg. An exception also leaves only that entry, with its message in ErrMsg. A failed
        /// unlock returns the single entry with ErrMsg empty.
        /// </summary>
        public List<ShopStatus> GETstatus()
        {
            List<ShopStatus> res = new List<ShopStatus>();
            res.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });
            ErrMsg = string.Empty;
            try
            {
                string url = string.Format("{0}{1}", Wejscie.Url, "subiekt_order_statuses");

                using (Chilkat.Http http = new Chilkat.Http())
                {
                    http.UseIEProxy = true;

                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER"))
                    {
                        string nonce = ixraLio.Eksport.Interface.Login.OroCommerce.Base64Encode(OAuth.OAuthTools.GetNonce());
                        string created = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
                        string digest = ixraLio.Eksport.Interface.Login.OroCommerce.Sha1(ixraLio.Eksport.Interface.Login.OroCommerce.Base64Decode(nonce) + created + Wejscie.Pwd);
                        string authHeader = string.Format("UsernameToken Username=\"{0}\", PasswordDigest=\"{1}\", Nonce=\"{2}\", Created=\"{3}\"", Wejscie.Login, digest, nonce, created);
                        http.SetRequestHeader("X-WSSE", authHeader);
                        if (Wejscie.AuthBasic)
                        {
                            http.BasicAuth = true;
                            http.Login = Wejscie.LoginBasic;
                            http.Password = Wejscie.PwdBasic;
                        }

                        string urlGet = url;
                        

                        //  Always free-thread the HttpResponse, or the object will be leaked when garbage collected.
                        using (Chilkat.HttpResponse resp = http.QuickGetObj(urlGet))
                        {
                            if ((resp.StatusCode == 200) && (string.IsNullOrWhiteSpace(resp.BodyStr) == false))
                            {
                                var statusList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Status>>(resp.BodyStr);
                                foreach (Status status in statusList)
                                {
                                    // Numeric Ids come from the static GetHashCode below, so the
                                    // same string id gives the same Id on every run. If two ids
                                    // hash alike, WyslijKoniec uses the first one in list order.
                                    res.Add(new ShopStatus { Id = GetHashCode(status.id), SKU = status.id, Name = status.name });
                                }
                            }
                            else
                            {
                                ErrMsg = "Kod błędu: " + resp.StatusCode.ToString() + ", " + resp.StatusText + ".";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Wyjątek przy pobieraniu statusów. Opis: " + ex.Message;
            }

            return res;
        }

        /// <summary>
        /// Because * binds tighter than ^, each character code is multiplied by 31, XORed with its
        /// distance from the end of the string, and the results are summed. For "ab": 97*31=3007
        /// XOR 1 = 3006, and 98*31=3038 XOR 0 = 3038, giving a total of 6044. An empty string gives
        /// 0 and a null value throws. Long strings can overflow, and int arithmetic then wraps in
        /// an unchecked context.
        /// </summary>
        public static int GetHashCode(string value)
        {
            int hash = 0;
            for (var i = 0; i < value.Length; i++)
            {
                hash += value[i] * 31 ^ (value.Length - (i + 1));
            }

            return hash;
        }

        /// <summary>
        /// Fixed single entry with Id 0 and SKU "BRAK", returned without any request.
        /// </summary>
        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus> { new ShopStatus() { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus> { new ShopStatus() { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }


        /// <summary>
        /// No change feed is read, so callers always get an empty list.
        /// </summary>
        public List<Order> GetChanges()
        {
            return new List<Order>();
        }

        /// <summary>
        /// These return empty lists, unlike the lookups above, which include an Id 0 entry.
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
