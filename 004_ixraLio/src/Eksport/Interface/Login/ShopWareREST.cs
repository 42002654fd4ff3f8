/*
 * Checks ShopWare REST credentials by configuring the shared static REST client, issuing one test
 * article lookup, and then reading the static last-status fields.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ShopWareREST;
using System;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Login
{
	class ShopWareREST: ILogin
	{
		public input Wejscie { get; set; }
		public bool ModRewrite { get; set; }
		public string ErrMsg { get; set; }
		public bool Sprawdz()
		{
			ixraLio.Eksport.Shops.ShopWareREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
			ixraLio.Eksport.Shops.ShopWareREST.ForceAuthorizationIfNecessary(Wejscie.Url);
			// Looks up article number EMO_TEST. The response body is not used, only the status
			// left in SendHelperREST.LastStatusCode.
			ixraLio.Eksport.Shops.ShopWareREST.DoRequest<ixraLio.Eksport.Shops.Definitions.ShopWareREST.ArticlesFull.Response>(String.Format("articles/{0}?useNumberAsId=true", WebUtility.UrlEncode("EMO_TEST")), SendHelperREST.TypeREST.GET, null);
			// A 404 is accepted as well, so the test article does not need to exist in the shop.
			if (SendHelperREST.LastStatusCode == 200 || SendHelperREST.LastStatusCode == 404)
			{
				return true;
			}
			else
			{
				Error badResponse = null;
				try
				{
					// A body that cannot be parsed is ignored, which leaves ErrMsg as it was and
					// returns false.
					badResponse = JsonConvert.DeserializeObject<Error>(SendHelperREST.LastResponseBody);
				}
				catch (JsonException)
				{
				}
				if (badResponse != null)
				{
					ErrMsg = badResponse.message;
				}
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
	public class Error
	{
		public bool success { get; set; }
		public string message { get; set; }
	}

}
