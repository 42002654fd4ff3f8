/*
 * Checks a SkyShop API key by sending a one-order getOrders request and mapping the parsed
 * response code to a result and a message.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Web;
using ixraLio.Eksport.Interface.SkyShopNS.ErrorDefinition;

namespace ixraLio.Eksport.Interface.Login
{
	class SkyShop : ILogin
	{
		public input Wejscie { get; set; }
		public bool ModRewrite { get; set; }
		public string ErrMsg { get; set; }
		public bool Sprawdz()
		{
			ErrMsg = string.Empty;
			// An empty or whitespace key is rejected before any request is made.
			if (string.IsNullOrWhiteSpace(Wejscie.Login))
			{
				ErrMsg = "Klucz API nie może być pusty. Błąd podczas logowania do API.";
				return false;
			}
			try
			{
				var sk = new ixraLio.Eksport.Shops.SkyShop(Wejscie.ConnStrEmo);
				// Sets a static SendHelper flag, so it affects other requests made through
				// SendHelper as well.
				SendHelper.SleepBetweenRequests = true;
				// Login is the API key and is URL-encoded. start=0 and limit=1 keep the test
				// response to a single order.
				var resp = ixraLio.Eksport.Interface.SkyShopNS.ErrorDefinition.SkyShopAPI.ParseError(sk.DoRequest(Wejscie.Url + String.Format("?function=getOrders&APIkey={0}&start=0&limit=1&format=xml", HttpUtility.UrlEncode(Wejscie.Login)), false, "", ""));

				if (200 == resp.response_code)
				{
					return true;
				}
				else if (429 == resp.response_code)
				{
					ErrMsg = "Przekroczono limit zapytań. Prosimy odczekać chwilę";
					return false;
				}
				else
				{
					ErrMsg = resp.message;
					return false;
				}
			}
			catch (Exception ex)
			{
				ErrMsg = ex.Message;
				return false;
			}
		}

		public List<Warehouse> GetWarehouse()
		{
			return new List<Warehouse>();
		}

		public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
		public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();
	}
}
