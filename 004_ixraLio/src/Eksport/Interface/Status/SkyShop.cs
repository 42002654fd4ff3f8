/*
 * Implements the status interface for a SkyShop store. It builds query-string requests on
 * Wejscie.Url, sends the URL-encoded login as APIkey and asks for XML. The status, payment and
 * delivery lists each start with an Id 0 "Brak obsługi" entry and then add items deserialized from
 * the response. The shop keys order statuses by text, so GETstatus turns each key into a number
 * with StringToInt, and the send methods turn that number back with IntToString. The reverse
 * lookup relies on the static StatusesCache, which InvokeCache fills from getLang and which every
 * instance shares.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Xml.Serialization;
using bralaVik.Helpers.New;
using ixraLio.objekty;
using SkyShopAPI = ixraLio.Eksport.Interface.Status.SkyShopNS.Langs.SkyShopAPI;
using SkyShopAPIItem = ixraLio.Eksport.Interface.Status.SkyShopNS.Langs.SkyShopAPIItem;

namespace ixraLio.Eksport.Interface.Status
{
    class SkyShop : IStatus
    {
        /// <summary>
        /// Shared by every SkyShop instance. It holds the status_ items from getLang so that
        /// IntToString can map a computed id back to its key.
        /// </summary>
        static List<SkyShopAPIItem> StatusesCache;
        /// <summary>
        /// Becomes true only after a non-empty list has been loaded, so a failed or empty fetch is
        /// tried again on the next InvokeCache call.
        /// </summary>
        static bool IsCacheInvoken = false;

		public input Wejscie { get; set; }	
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
		public List<EventLogHelper> evLog { get; set; }

	    public SkyShop()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
			evLog = new List<EventLogHelper>();
        }

	    public List<ShopStatus> GETChannels()
        {
            return new List<ShopStatus> { new ShopStatus { Id = 0, SKU = "0", Name = "Brak obsługi" } };
        }



	    public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus> { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" }};
        }

								

        public List<ShopStatus> GETDeliveries()
        {
            var deliveries = new List<ShopStatus>();
            deliveries.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });

			// Each shipment from getShipments becomes an entry with sh_id and the Polish name, and
			// SKU is not set. A failure in the request or in parsing is reported through ErrMsg,
			// and the list is still returned with whatever was added, at least the placeholder.
			try
			{
				var sklep = new Shops.SkyShop(Wejscie.ConnStrEmo);
				var zamowieniaString = sklep.DoRequest(Wejscie.Url + string.Format("?function=getShipments&APIkey={0}&format=xml", HttpUtility.UrlEncode(Wejscie.Login)), false, "", "");
				var zamowienia = ParseShipments(zamowieniaString);

				foreach (var dostawa in zamowienia)
				{
				    deliveries.Add(new ShopStatus {Id = dostawa.sh_id, Name = dostawa.sh_name_pl});					
				}

			}
			catch ( Exception ex)
			{
				this.ErrMsg = "Błąd przy pobieraniu dostaw: " + ex.Message;				
			}


            return deliveries;
        }

		List<ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.PaymentsDefinition.SkyShopAPIItem> ParsePayments(string _orders)
		{
			
			// Deserializes the whole XML response into the payments wrapper type and returns its
			// items. Malformed XML throws, and a missing item list makes ToList throw; GETPayments
			// catches both.
			var x = new XmlSerializer(typeof(ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.PaymentsDefinition.SkyShopAPI));					
			using (var reader = new StringReader(_orders))
			{				
			    return ((ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.PaymentsDefinition.SkyShopAPI) x.Deserialize(reader)).item.ToList();
			}
		}

		List<ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.ShipmentsDefinition.SkyShopAPIItem> ParseShipments(string _orders)
		{
			
			// Works the same way as ParsePayments but with the shipments wrapper type;
			// GETDeliveries catches its exceptions.
			var x = new XmlSerializer(typeof(ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.ShipmentsDefinition.SkyShopAPI));					
			using (var reader = new StringReader(_orders))
			{				
			    return ((ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.ShipmentsDefinition.SkyShopAPI)x.Deserialize(reader)).item.ToList();
			}
		}

		public List<ShopStatus> GETTags()
		{
            return new List<ShopStatus> { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
		}
        
		public List<ShopStatus> GETPayments()
		{
			var payments = new List<ShopStatus>();
			payments.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });

			try
			{
				var sklep = new Shops.SkyShop(Wejscie.ConnStrEmo);
				var platnosciString = sklep.DoRequest(Wejscie.Url + string.Format("?function=getPayments&APIkey={0}&format=xml", HttpUtility.UrlEncode(Wejscie.Login)), false, "", "");
				var platnosci = ParsePayments(platnosciString);
				foreach (var platnosc in platnosci)
				{
				    // When the online payment identifier is present, it replaces the Polish name,
				    // so such entries are shown by that value.
				    var name = platnosc.pay_name_pl;
				    if (!string.IsNullOrEmpty(platnosc.pay_online))
				    {
				        name = platnosc.pay_online;
				    }
				    // pay_key becomes the SKU as text, or an empty string when it is absent.
				    payments.Add(new ShopStatus { Id =platnosc.pay_id, Name = name, SKU = platnosc.pay_key != null ? platnosc.pay_key.ToString() : string.Empty});					
				}
			}
			catch (Exception ex)
			{
				this.ErrMsg = "Błąd przy pobieraniu płatności: " + ex.Message;				
			}			

            return payments;
		}

		public List<ShopStatus> GETstatus()
		{
		    var sklep = new Shops.SkyShop(Wejscie.ConnStrEmo);
			var langs = sklep.DoRequest(Wejscie.Url + string.Format("?function=getLang&APIkey={0}&format=xml", HttpUtility.UrlEncode(Wejscie.Login)), false, "", "");

			var zwrot = new List<ShopStatus>();
			zwrot.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });

            // Falls back to the built-in status list, with its original codes as SKU, when the
            // getLang response is empty, has no items or does not report code 200 in its body.
            if (string.IsNullOrEmpty(langs) || !langs.Contains("<item>") || !langs.Contains("<response_code>200</response_code>"))
            {
                foreach (var a in ixraLio.Eksport.Interface.Status.SkyShopNS.StatusDefinition.Statusy.Get())
                {
                    zwrot.Add(new ShopStatus()
                    {
                        Id = a.Id,
                        SKU = a.Orig,
                        Name = a.Nazwa,
                    });
                }
                return zwrot;
            }
            else
            {
                var statusy = GetStatuses(langs);



                // GetStatuses returns null when parsing failed. The built-in list is then used
                // again, but without SKUs.
                if (statusy == null)
                {
                    foreach (var a in ixraLio.Eksport.Interface.Status.SkyShopNS.StatusDefinition.Statusy.Get())
                    {
                        zwrot.Add(new ShopStatus()
                        {
                            Id = a.Id,
                            SKU = string.Empty,
                            Name = a.Nazwa,
                        });
                    }
                    return zwrot;
                }


                foreach (var status in statusy)
                {
                    // Id is derived from the key, and SKU is the lowercased key without the
                    // status_ prefix. For example, key status_x gives SKU x and Id 7128 (see
                    // StringToInt).
                    zwrot.Add(new ShopStatus
                    {
                        Id = StringToInt(status.key),
                        Name = status.pl,
                        SKU = status.key.ToLower().Replace("status_", string.Empty)
                    });
                }
                return zwrot;
            }
		}

        private void InvokeCache()
        {
            // Sends the request only until a non-empty status list has been cached; after that the
            // method does nothing.
            if (!IsCacheInvoken)
            {
                var sklep = new Shops.SkyShop(Wejscie.ConnStrEmo);
                var langs = sklep.DoRequest(Wejscie.Url + string.Format("?function=getLang&APIkey={0}&format=xml", HttpUtility.UrlEncode(Wejscie.Login)), false, "", "");
                StatusesCache = GetStatuses(langs);

                if (StatusesCache != null && StatusesCache.Count() > 0)
                {
                    IsCacheInvoken = true;
                }
            }
        }

        List<SkyShopAPIItem> GetStatuses(string content)
        {
            try
            {
                // Keeps only items whose key starts with status_ in any letter case. Any
                // exception, from parsing or from a null key, makes the method return null.
                var ret = ParseStatuses(content).Where(a => a.key.ToLower().StartsWith("status_")).ToList();
                return ret;
            }
            catch 
            {
                return null;
            }
        }       


		/// <summary>
		/// Sums the character codes of name and multiplies the sum by the length. Example: status_x
		/// has codes 115+116+97+116+117+115+95+120 = 891, and 891 times 8 characters gives 7128.
		/// </summary>
		private int StringToInt(string name)
		{
			var chars = name.ToCharArray();
			var ret = 0;

			foreach(var a in chars)
			{
				ret += a;
			}

			ret = ret * chars.Count();
		
			return ret;
		}

		/// <summary>
		/// Maps an id to the status text sent to the shop. It tries the built-in translation first.
		/// Only if that gives null and the cache is loaded does it search the cached keys for one
		/// whose StringToInt equals value, and it returns that key's lowercased suffix. With no
		/// match the result stays null.
		/// </summary>
		private string IntToString(int value)
		{
			var ret = Eksport.Interface.Status.SkyShopNS.StatusDefinition.Statusy.GetTranslated(value);

			if (StatusesCache != null && IsCacheInvoken && ret == null)
			{
                foreach (var a in StatusesCache)
                {
                    if (value == StringToInt(a.key))
                    {
                        ret = a.key.ToLower().Replace("status_", string.Empty);
                        break;
                    }
                }
				return ret;
			}
			else
			{
				return ret;
			}
		}

		List<SkyShopAPIItem> ParseStatuses(string content)
		{			
			var x = new XmlSerializer(typeof(SkyShopAPI));					
			using (var reader = new StringReader(content))
			{				
			    return ((SkyShopAPI) x.Deserialize(reader)).item.ToList();
			}
		}

		public List<ShopStatus> GETczasRealizacji()
		{
            return new List<ShopStatus> { new ShopStatus { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
		}

	    public bool Wyslij()
	    {
			// Loads the cache first so that IntToString can resolve ids that came from GETstatus.
			InvokeCache();

	        bool ret = false;
	       
			// BezStatusu skips the request and counts as success.
			if (!Wejscie.Status.BezStatusu)
			{
				try
				{									
					var sklep = new Shops.SkyShop(Wejscie.ConnStrEmo);			
				    var invoke = sklep.DoRequest(Wejscie.Url + string.Format("?function=changeOrderStatus&APIkey={0}&ord_id={1}&status={2}&format=xml", HttpUtility.UrlEncode(Wejscie.Login), Wejscie.Status.OrderId, HttpUtility.UrlEncode(IntToString(Wejscie.Status.Id))), false, "", "");
				    // The parsed error body only supplies the message text; success depends on the
				    // HTTP status code alone.
				    var status = Eksport.Interface.SkyShopNS.ErrorDefinition.SkyShopAPI.ParseError(invoke);

					if (200 == sklep.LastStatusCode)
					{
						ret = true;
					}
					else
					{
						this.ErrMsg = string.Format("Błąd podczas zmiany statusu zamówienia {0}. Opis: {1}", Wejscie.Status.OrderId, status.message);
						ret = false;
						new EventLog(Wejscie.ConnStrEmo) { Source = Wejscie.Aplikacja }.WriteEntry(ErrMsg, System.Diagnostics.EventLogEntryType.Error);
					}			
				}
				catch (Exception ex)
				{
					this.ErrMsg = ex.Message;
					ret = false;
				}
			}
			else
			{
				ret = true;
			}        
       
        	return ret;
	    }


	    public bool WyslijKoniec()
	    {
			InvokeCache();

	        bool ret = false;
	   
			try
			{
			    string idZamowienia = string.Empty;

			    // Uses the numeric order id when it is positive, otherwise the order number text.
			    // With neither, ord_id is sent empty. Unlike Wyslij, this method does not check
			    // BezStatusu.
			    if (Wejscie.Status.OrderId > 0)
			    {
			        idZamowienia = Wejscie.Status.OrderId.ToString();
			    }
                    else if (!string.IsNullOrWhiteSpace(Wejscie.Status.OrderNumer))
			    {
                    idZamowienia = Wejscie.Status.OrderNumer;
                }

                var sklep = new Shops.SkyShop(Wejscie.ConnStrEmo);
			    var invoke = sklep.DoRequest(Wejscie.Url + string.Format("?function=changeOrderStatus&APIkey={0}&ord_id={1}&status={2}&format=xml", HttpUtility.UrlEncode(Wejscie.Login), idZamowienia, HttpUtility.UrlEncode(IntToString(Wejscie.Status.Id))), false, "", "");
			    var status = Eksport.Interface.SkyShopNS.ErrorDefinition.SkyShopAPI.ParseError(invoke);

				if (200 == sklep.LastStatusCode)
				    {
				        ret = true;
				    }
				    else
				    {
				        this.ErrMsg = string.Format("Błąd podczas zmiany statusu zamówienia {0}. Opis: {1}", Wejscie.Status.OrderId, status.message);
				        ret = false;
				        new EventLog(Wejscie.ConnStrEmo) {Source = Wejscie.Aplikacja}.WriteEntry(ErrMsg,
				            System.Diagnostics.EventLogEntryType.Error);
				    }
			}
			catch (Exception ex)
			{
				this.ErrMsg = ex.Message;
				ret = false;
			}
       
        	return ret;
	    }

	    public bool WyslijFlaga()
	    {
	        // Sends the same request and returns the same result as WyslijKoniec.
	        return WyslijKoniec();
	    }

	   
		public List<ShopStatus> GETDostepnoscProduktow()
		{
            return new List<ShopStatus> { new ShopStatus { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
		}


	    //Nie potrzebne w SkyShop
	    public List<Order> GetChanges()
	    {
	        throw new NotImplementedException();
	    }

	    public List<ShopStatus> GETFields()
	    {
            // Returns an empty list, without the Id 0 placeholder that the other GET methods add.
            return new List<ShopStatus>();
	    }

	    public List<ShopStatus> GETSets()
	    {
            return new List<ShopStatus>();
	    }
	}
}
