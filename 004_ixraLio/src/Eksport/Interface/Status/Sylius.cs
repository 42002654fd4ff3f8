/*
 * Implements the status interface for a Sylius store through the static Shops.SyliusREST client,
 * which receives the client id, secret, login and password before each use. GETstatus combines a
 * fixed local set of order statuses with the shipping methods found in the shop's shipments.
 * WyslijKoniec marks one shipment of an order as shipped, while Wyslij and WyslijFlaga send
 * nothing and report success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using SendHelperREST = ixraLio.Eksport.SendHelperREST;



namespace ixraLio.Eksport.Interface.Status
{
    class Sylius : IStatus
    {
		public input Wejscie { get; set; }
    	public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
		public List<EventLogHelper> evLog { get; set; }

	    public Sylius()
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


	    public List<ShopStatus> GETTags()
	    {
            return new List<ShopStatus> { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
	    }






        public List<ShopStatus> GETDeliveries()
        {
            return new List<ShopStatus> { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }
        

		public List<ShopStatus> GETPrices()
		{
			return new List<ShopStatus> { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
		}

		public List<ShopStatus> GETPayments()
		{
			return new List<ShopStatus> { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
		}

		public List<ShopStatus> GETczasRealizacji()
		{
			return new List<ShopStatus> { new ShopStatus { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
		}
		
		public List<ShopStatus> GETDostepnoscProduktow()
		{
			return new List<ShopStatus> { new ShopStatus { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
		}

		public List<ShopStatus> GETstatus()
		{
			// Cleared at the start; nothing later in this method sets it again.
			this.ErrMsg = string.Empty;

			var ret = new List<ShopStatus>();
			ret.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });

			Shops.SyliusREST.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.Login, Wejscie.Pwd);
			Shops.SyliusREST.ForceAuthorizationIfNecessary(Wejscie.Url);

		    // The order statuses come from a local OrderStatuses object, not from the shop.
		    var stats = new ixraLio.Eksport.Shops.ExampleData.SyliusREST.OrderStatuses();

			foreach(var stat in stats.Statuses)
			{
                ret.Add(new ShopStatus()
                {
                    Id = stat.Id,
                    Name = stat.Name,
                    SKU = string.Empty
                });
			}




            //Dla shipment

		    var val =ixraLio.Eksport.Shops.SyliusREST.DoRequest<ixraLio.Eksport.Shops.Definitions.SyliusREST.Shipments.Shipment>("shipments/", ixraLio.Eksport.SendHelperREST.TypeREST.GET, null, "application/json");

		    // When the response is null, only the placeholder and the local statuses are returned.
		    if (val != null)
		    {
		        // Takes the method of each shipment and groups by code and id, so each distinct
		        // method is listed once. For example, ten shipments that use two methods give two
		        // entries.
		        var product = val._embedded.items.Select(a => a.method).GroupBy(a => new
		        {
		            a.code,
		            a.id,
		        }).ToList();

		        foreach (var p in product)
		        {
		            // Shipping methods share the list with order statuses. Their Id is the method
		            // id, their SKU is the method code, and their name carries a "[Wysyłka]"
		            // marker.
		            ret.Add(new ShopStatus
		            {
		                Id = p.Key.id,
		                Name = string.Format("{0} [Wysyłka] ", p.Key.code),
		                SKU = p.Key.code,
		            });
		        }
		    }

            return ret;
		}       

	    public bool Wyslij()
	    {
			// Returns true without sending any request; WyslijFlaga does the same.
			return true;
	    }

	    public bool WyslijFlaga()
	    {
			return true;
		}

	    public bool WyslijKoniec()
	    {
			// Credentials are set and authorization is forced before the PUT, because the result
			// check reads IsAuthorized.
			Shops.SyliusREST.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.Login, Wejscie.Pwd);
			Shops.SyliusREST.ForceAuthorizationIfNecessary(Wejscie.Url);

            // Status.Id is used as the shipment id in the ship URL. Only a request sent with a
            // valid sign-in and answered with HTTP 200 or 204 counts as shipped.
            var c = ixraLio.Eksport.Shops.SyliusREST.DoRequest<ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.Products.Response>(string.Format("orders/{0}/shipments/{1}/ship", Wejscie.Status.OrderId, Wejscie.Status.Id), ixraLio.Eksport.SendHelperREST.TypeREST.PUT, null, "application/json");
			
			return Shops.SyliusREST.IsAuthorized && (Shops.SyliusREST.LastStatusCode == 200 || Shops.SyliusREST.LastStatusCode == 204);
	    }

	    
	    //Nie potrzebne w Sylius
	    public List<Order> GetChanges()
	    {
	        throw new NotImplementedException();
	    }

	    public List<ShopStatus> GETFields()
	    {
            // Returns an empty list, without the placeholder entry.
            return new List<ShopStatus>();
	    }

	    public List<ShopStatus> GETSets()
	    {
            return new List<ShopStatus>();
	    }
	}
}
