/*
 * Implements IStatus for a remote shop API: it pushes an order's status and reads the shop's order
 * statuses and units. Every call builds a form-encoded body carrying key=Wejscie.Url plus a module
 * and method, POSTs it through webserwis, and reads the JSON reply as a dynamic object via
 * DynamicJsonConverter. The three send methods build identical requests from Wejscie.Status and
 * succeed only when the reply's count is above zero. Local status id -1 and remote id 0 are mapped
 * onto each other in both directions. Failures land in ErrMsg, which only the constructor clears.
 * Lookups with no remote call return fixed lists.
 */
using bralaVik.Helpers.New;
using ixraLio.objekty;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace ixraLio.Eksport.Interface.Status
{
    class Redcart : IStatus
    {
        /// <summary>
        /// Supplies Status (OrderId, Id, BezStatusu) and Url; Url is sent as the key parameter of
        /// every request.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Set on a failed update or a caught exception and never reset afterwards, so it can hold
        /// a message from an earlier call.
        /// </summary>
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Creates every property up front so callers can fill Wejscie and read ErrMsg and evLog
        /// without null checks.
        /// </summary>
        public Redcart()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.ErrMsg = string.Empty;
            this.evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Returns a single entry with Id 0; only this getter uses SKU "0", while the next four use
        /// an empty SKU.
        /// </summary>
        public List<ShopStatus> GETChannels()
        {
            return new List<ShopStatus> { new ShopStatus { Id = 0, SKU = "0", Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus> { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETDeliveries()
        {
            return new List<ShopStatus> { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETPayments()
        {
            return new List<ShopStatus> { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus> { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        /// <summary>
        /// Sends the status update only when BezStatusu is false; otherwise it returns true without
        /// contacting the API.
        /// </summary>
        public bool Wyslij()
        {
            bool bWin = false;
            if (!Wejscie.Status.BezStatusu)
            {
                webserwis wb = new webserwis();
                Hashtable hashtable = new Hashtable { { "orders_id", Wejscie.Status.OrderId } };
                // Maps local -1 back to remote 0, the reverse of GETstatus; for example, Id -1 is
                // sent as orders_status_id=0, and Id 3 is sent unchanged.
                hashtable.Add("orders_status_id", Wejscie.Status.Id == -1 ? 0 : Wejscie.Status.Id);
                string url = "";
                // Hashtable enumeration order is unspecified, so orders_id and orders_status_id
                // may appear in either order in the query; both go in as
                // parameters[0][name]=value, e.g.
                // "&parameters[0][orders_id]=15&parameters[0][orders_status_id]=3".
                foreach (DictionaryEntry item in hashtable)
                {
                    url += string.Format("&parameters[0][{0}]={1}", item.Key, item.Value);
                }
                // With Url "K", the body becomes
                // "key=K&viewType=json&module=orders&method=update&parameters[0][orders_id]=15&parameters[0][orders_status_id]=3".
                url = string.Format("key={0}&viewType=json&module=orders&method=update{1}", Wejscie.Url, url);
                string zwrot = string.Empty;

                zwrot = wb.POST("https://api2.redcart.pl", url);
                JavaScriptSerializer oJS = new JavaScriptSerializer();
                oJS.RegisterConverters(new[] { new DynamicJsonConverter() });
                // Deserialize runs before the try, so an exception it throws reaches the caller
                // and does not go into ErrMsg.
                dynamic odpowiedz = oJS.Deserialize(zwrot, typeof(object));
                try
                {
                    int count;
                    // If count does not parse, count stays 0 and the call is reported as "Brak
                    // aktualizacji zamówienia". An exception while reading count leaves bWin false
                    // and stores its message.
                    int.TryParse(odpowiedz.count.ToString(), out count);
                    if (count > 0)
                    {
                        bWin = true;
                    }
                    else
                    {
                        ErrMsg = "Brak aktualizacji zamówienia";
                        bWin = false;
                    }
                }
                catch (Exception ex)
                {
                    ErrMsg = ex.Message;
                }
            }
            else
            {
                bWin = true;
            }
            return bWin;
        }

        /// <summary>
        /// Sends the same update request as Wyslij but ignores BezStatusu, so it always calls the
        /// API.
        /// </summary>
        public bool WyslijKoniec()
        {
            bool bWin = false;
            webserwis wb = new webserwis();
            Hashtable hashtable = new Hashtable { { "orders_id", Wejscie.Status.OrderId } };
            hashtable.Add("orders_status_id", Wejscie.Status.Id == -1 ? 0 : Wejscie.Status.Id);
            string url = "";
            foreach (DictionaryEntry item in hashtable)
            {
                url += string.Format("&parameters[0][{0}]={1}", item.Key, item.Value);
            }
            url = string.Format("key={0}&viewType=json&module=orders&method=update{1}", Wejscie.Url, url);
            string zwrot = string.Empty;

            zwrot = wb.POST("https://api2.redcart.pl", url);
            JavaScriptSerializer oJS = new JavaScriptSerializer();
            oJS.RegisterConverters(new[] { new DynamicJsonConverter() });
            dynamic odpowiedz = oJS.Deserialize(zwrot, typeof(object));
            try
            {
                int count;
                int.TryParse(odpowiedz.count.ToString(), out count);
                if (count > 0)
                {
                    bWin = true;
                }
                else
                {
                    ErrMsg = "Brak aktualizacji zamówienia";
                    bWin = false;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }
            return bWin;
        }

        /// <summary>
        /// Repeats the WyslijKoniec request and result handling unchanged.
        /// </summary>
        public bool WyslijFlaga()
        {
            bool bWin = false;
            webserwis wb = new webserwis();
            Hashtable hashtable = new Hashtable { { "orders_id", Wejscie.Status.OrderId } };
            hashtable.Add("orders_status_id", Wejscie.Status.Id == -1 ? 0 : Wejscie.Status.Id);
            string url = "";
            foreach (DictionaryEntry item in hashtable)
            {
                url += string.Format("&parameters[0][{0}]={1}", item.Key, item.Value);
            }
            url = string.Format("key={0}&viewType=json&module=orders&method=update{1}", Wejscie.Url, url);
            string zwrot = string.Empty;

            zwrot = wb.POST("https://api2.redcart.pl", url);
            JavaScriptSerializer oJS = new JavaScriptSerializer();
            oJS.RegisterConverters(new[] { new DynamicJsonConverter() });
            dynamic odpowiedz = oJS.Deserialize(zwrot, typeof(object));
            try
            {
                int count;
                int.TryParse(odpowiedz.count.ToString(), out count);
                if (count > 0)
                {
                    bWin = true;
                }
                else
                {
                    ErrMsg = "Brak aktualizacji zamówienia";
                    bWin = false;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }
            return bWin;
        }

        /// <summary>
        /// Fetches the shop's order statuses. The result always starts with the Id 0 placeholder,
        /// followed by one entry per returned status.
        /// </summary>
        public List<ShopStatus> GETstatus()
        {
            List<ShopStatus> lStatus = new List<ShopStatus>();
            lStatus.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });


            webserwis wb = new webserwis();
            string url = string.Format("key={0}&viewType=json&module=ordersStatus&method=select", Wejscie.Url);
            string zwrot = string.Empty;
            zwrot = wb.POST("https://api2.redcart.pl", url);
            JavaScriptSerializer oJS = new JavaScriptSerializer();
            oJS.RegisterConverters(new[] { new DynamicJsonConverter() });
            dynamic result = oJS.Deserialize(zwrot, typeof(object));

            try
            {

                int count;
                // Loops over indices 0 to count-1 of orders_status, so count must not exceed the
                // array length; an index past the end is caught below.
                int.TryParse(result.count.ToString(), out count);
                for (int i = 0; i < count; i++)
                {

                    string id;
                    id = result.orders_status[i]["orders_status_id"].ToString();
                    // Remote id 0 would clash with the placeholder's Id 0, so it becomes -1.
                    // Wyslij maps -1 back to 0, so a status read as "0" is sent back as 0.
                    if (id == "0")
                    {
                        id = "-1";
                    }
                    // int.Parse throws on a non-numeric id. The catch then stores the message and
                    // returns the entries added so far, without the remaining ones.
                    ShopStatus status = new ShopStatus { Id = int.Parse(id), Name = result.orders_status[i]["orders_status_name"].ToString() };
                    lStatus.Add(status);
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }
            return lStatus;
        }

        /// <summary>
        /// Lists the shop's units after a placeholder with Id 0 and SKU "BRAK". Unit entries get no
        /// SKU, and an error stops the loop as in GETstatus.
        /// </summary>
        public List<ShopStatus> GETczasRealizacji()
        {
            List<ShopStatus> lStatus = new List<ShopStatus>();
            lStatus.Add(new ShopStatus { Id = 0, Name = "Brak ustawień", SKU="BRAK" });


            webserwis wb = new webserwis();
            string url = string.Format("key={0}&viewType=json&module=units&method=select", Wejscie.Url);
            string zwrot = wb.POST("https://api2.redcart.pl", url);
            JavaScriptSerializer oJS = new JavaScriptSerializer();
            oJS.RegisterConverters(new[] { new DynamicJsonConverter() });
            dynamic result = oJS.Deserialize(zwrot, typeof(object));

            try
            {
                int count;
                int.TryParse(result.count.ToString(), out count);
                for (int i = 0; i < count; i++)
                {
                    ShopStatus status = new ShopStatus();
                    int id;
                    // An id that fails to parse becomes 0, the same Id as the placeholder.
                    int.TryParse(result.units[i]["id"].ToString(), out id);
                    status.Id = id;
                    status.Name = result.units[i]["name"].ToString();
                    lStatus.Add(status);
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }
            return lStatus;
        }

        /// <summary>
        /// Fixed one-entry list with no API call, matching the placeholder shape of
        /// GETczasRealizacji.
        /// </summary>
        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus> { new ShopStatus { Id = 0, Name = "Brak ustawień", SKU="BRAK" } };
        }


        public List<Order> GetChanges()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns an empty list, unlike the lookups above, which always return at least a
        /// placeholder.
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
