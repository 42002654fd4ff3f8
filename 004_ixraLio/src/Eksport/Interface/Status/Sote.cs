/*
 * Implements the status interface for a Sote store over its SOAP order and product services. Each
 * call first registers the login, password and URL for Wejscie.IdUstawienia with Shops.Sote and
 * obtains a session hash. It then opens a client whose address comes from Shops.Sote.GetUrl. The
 * status and availability lists begin with an Id 0 placeholder and add entries from the first page
 * of results. Wyslij, WyslijFlaga and WyslijKoniec all end in ZmienStatus, which sends the numeric
 * status id for the order.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using calbetro.WSDL.SoteProduct;
using calbetro.WSDL.SoteOrder;

namespace ixraLio.Eksport.Interface.Status
{
    class Sote : IStatus
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
		public List<EventLogHelper> evLog { get; set; }
		        

	    public Sote()
        {
			Wejscie = new input();
			Wyjscie = new output();
			ErrMsg = string.Empty;
			evLog = new List<EventLogHelper>();
		}
			        
	    public List<ShopStatus> GETChannels()
        {
            return new List<ShopStatus> { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }
        
	    public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus> { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETDeliveries()
        {
			return new List<ShopStatus> { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };

		}

        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus> { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

		public List<ShopStatus> GETPayments()
		{
			return new List<ShopStatus> { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
		}

		public List<ShopStatus> GETczasRealizacji()
         {
			var ret = new List<ShopStatus>();

			ret.Add(new ShopStatus
			{
				Id = 0,
				Name = "Brak ustawień",
				SKU = "BRAK",
			});

			try
			{								
				// Authorization is set up for the settings id before any service call, and the
				// returned session hash goes into every request.
				Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
				var sessionId = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);

				var address = Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "product");
				using (var sote = new stProductPortTypeClient(address))
				{
					// Replaces the endpoint address chosen by GetEndPoint with the URL for the
					// same settings id and service.
					sote.Endpoint.Address = new EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "product")));

					var ile = sote.CountAvailability(new CountAvailability { _session_hash = sessionId, _culture = "pl_PL" });

					var offset = 0;
					var limit = 100;
					
				    // Only offset 0 with limit 100 is requested, so at most the first 100
				    // availability entries are read.
				    var request = new GetAvailabilityList
				    {
				        _limit = limit.ToString(),
				        _offset = offset.ToString(),
				        _session_hash = sessionId,
				        _culture = "pl_PL"
				    };
				    var response = sote.GetAvailabilityList(request);

				    foreach (var a in response)
					{
						var status = new ShopStatus();
						// Entries without an id or a name are skipped. An entry whose id is not
						// numeric keeps Id 0, but its name is still added.
						if (!string.IsNullOrWhiteSpace(a.id) && !string.IsNullOrWhiteSpace(a.availability_name))
						{
							int statusId = 0;
							if (int.TryParse(a.id, out statusId))
								status.Id = statusId;

							status.Name = a.availability_name;

							ret.Add(status);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// On error, the result keeps the placeholder and any entries added so far.
				this.ErrMsg = ex.Message;
			}

			return ret;
		}

		public List<ShopStatus> GETDostepnoscProduktow()
		{
            return new List<ShopStatus> { new ShopStatus { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
		}

		public List<ShopStatus> GETstatus()
        {
            List<ShopStatus> ret = new List<ShopStatus>();

            ret.Add(new ShopStatus
            {
                Id = 0,
                SKU = string.Empty,
                Name = "Brak obsługi",
            });

            // These calls sit outside the try block, so failures during authorization reach the
            // caller.
            Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
            var sessionId = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
            var address = Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "order");

            // Errors inside this block are swallowed without setting ErrMsg. The caller then gets
            // the placeholder plus whatever was added before the error.
            try
            {
                using (var sote = new stOrderPortTypeClient(address))
                {
                    sote.Endpoint.Address = new EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "order")));

                    // Reads one page: up to 100 statuses starting at offset 0.
                    var request = new GetOrderStatusList()
                    {
                        _culture = "pl_PL",
                        _limit = 100.ToString(),
                        _offset = 0.ToString(),
                        _session_hash = sessionId
                    };
                    var response = sote.GetOrderStatusList(request);

                    foreach (var a in response)
                    {
                        int cur = 0;
                        // An id that does not parse leaves cur at 0.
                        int.TryParse(a.id, out cur);
                        ret.Add(new ShopStatus { Id = cur, Name = a.opt_name, SKU = string.Empty });
                    }
                }
            }
            catch (Exception ex)
            {
            }

            return ret;
        }

	    public bool Wyslij()
	    {
			// BezStatusu means success without contacting the shop; otherwise the status change is
			// sent.
			return Wejscie.Status.BezStatusu ? true : ZmienStatus();
	    }

		private bool ZmienStatus()
		{
			bool ret = true;

			try
			{
				Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
				var sessionId = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);

				var address = Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "order");
				using (var sote = new stOrderPortTypeClient(address))
				{
					sote.Endpoint.Address = new EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "order")));
			        var request = new UpdateOrderStatus()
			        {
			            id = Wejscie.Status.OrderId.ToString(),
			            order_status_id = Wejscie.Status.Id.ToString(),
			            _session_hash = sessionId,
			            _culture = "pl_PL"
			        };
			        var response = sote.UpdateOrderStatus(request);
					// The service reports success as the text "1" in _update. Any other value sets
					// a generic ErrMsg.
					if (response._update == "1")
					{
						ret = true;
					}
					else
					{
						this.ErrMsg = "Błąd podczas zmiany statusu.";
						ret = false;
					}
				}
			}
			catch(Exception ex)
			{
				ret = false;
				this.ErrMsg = "Błąd podczas zmiany statusu. Opis: " + ex.Message;
			}
			return ret;
		}

	    /// <summary>
	    /// Calls ZmienStatus directly, without the BezStatusu check that Wyslij makes; WyslijKoniec
	    /// does the same.
	    /// </summary>
	    public bool WyslijFlaga()
	    {
	        return ZmienStatus();
	    }

	    public bool WyslijKoniec()
	    {
	        return ZmienStatus();
	    }
        
	    //Nie potrzebne w Sote
	    public List<Order> GetChanges()
	    {
	        throw new NotImplementedException();
	    }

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
