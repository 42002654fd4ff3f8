/*
 * Authorizes a Shopify store and lists its active locations as warehouses. Sprawdz takes one of
 * two paths. With a client id and secret, it reuses a still-valid token or gets a new one through
 * the client_credentials exchange, writing the token and its expiry back into Wejscie. Without
 * them, it treats Login as a static key and probes products.json. The exchange is logged through
 * ERPBOX with secrets masked, and its outcomes are added to evLog.
 */
using System;
using System.Collections.Generic;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Response.Shopify.Auth;
using ixraLio.Eksport.Shops.Response.Shopify.Locations;
using ixraLio.Eksport.Shops.Products.Shopify;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using ShopifyLocation = ixraLio.Eksport.Shops.Response.Shopify.Locations.Location;
using ShopifyLocationsResponse = ixraLio.Eksport.Shops.Response.Shopify.Locations.Warehouse;

namespace ixraLio.Eksport.Interface.Login
{
	class Shopify : ILogin
	{
		public output Wyjscie { get; set; }
		public input Wejscie { get; set; }
		public bool ModRewrite { get; set; }
		public string ErrMsg { get; set; }
		public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
		public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

		/// <summary>
		/// Both Wyjscie and Wejscie start non-null, so their properties can be set right after
		/// construction.
		/// </summary>
		public Shopify()
		{
			Wyjscie = new output();
			Wejscie = new input();
		}
		public List<Warehouse> GetWarehouse()
		{
			List<Warehouse> warehouses = new List<Warehouse>();
			try
			{
				var sc = new ixraLio.Eksport.Shops.Shopify(Wejscie.ConnStrEmo, Wejscie.Url, Wejscie.Login, Wejscie.IdUstawienia);
				// The location list is read with Login as the access key, and inactive locations
				// are skipped below.
				ShopifyLocationsResponse loc = sc.DoRequest<ShopifyLocationsResponse>("locations.json", SendHelperREST.TypeREST.GET, null, "2025-07");

				if (sc.LastStatusCode == 200 && loc != null && loc.locations != null)
				{
					foreach (ShopifyLocation l in loc.locations)
					{
						if (l.active)
						{
							warehouses.Add(new Warehouse()
							{
								Id = l.id,
								Name = l.name
							});
						}
					}
				}
				else
				{
					// Any non-200 status or missing body yields an empty list without setting
					// ErrMsg.
					return new List<Warehouse>();
				}

			}
			catch (Exception ex)
			{
				this.ErrMsg = "Błąd: " + ex.Message;
			}

			return warehouses;
		}

		public bool Sprawdz()
		{
			bool isAuthorized = false;

			// client_id (= Client ID sklepu) + client_secret pobieramy przez exchange.
			if (!string.IsNullOrEmpty(Wejscie.Client_id) && !string.IsNullOrEmpty(Wejscie.Client_secret))
			{
				// The token counts as expired when Login is empty, no expiry is stored, or the
				// expiry falls within the next hour. For example, an expiry 30 minutes away
				// triggers a new exchange.
				bool tokenExpired = string.IsNullOrEmpty(Wejscie.Login) || !Wejscie.TokenDate.HasValue || Wejscie.TokenDate.Value <= DateTime.Now.AddHours(1);
				// A valid token returns true without any network call.
				return !tokenExpired || ExchangeClientCredentials();
			}

			// Fallback: stary stan (Shopify Admin API static key), jeśli mimo wszystko user ma legacy token w polu Login.
			var sc = new ixraLio.Eksport.Shops.Shopify(Wejscie.ConnStrEmo, Wejscie.Url, Wejscie.Login, Wejscie.IdUstawienia);
			try
			{
				sc.DoRequest<ixraLio.Eksport.Shops.Products.Shopify.Products>("products.json", SendHelperREST.TypeREST.GET, null, "2025-07");
				if (sc.LastStatusCode == 200)
				{
					isAuthorized = true;
				}
				else
				{
					// On failure the body is parsed as a Shopify error object. If that yields
					// null, the raw body is used as the message.
					ixraLio.Eksport.Shops.Products.Shopify.Error err = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Products.Shopify.Error>(sc.LastResponseBody);
					if (err != null)
					{
						ErrMsg = "Błąd : " + err.errors;
					}
					else
					{
						ErrMsg = "Błąd : " + sc.LastResponseBody;
					}
				}
			}
			catch (Exception ex)
			{
				this.ErrMsg = "Błąd: " + ex.Message;
			}
			return isAuthorized;
		}

		// Pobiera access token metodą client_credentials.
		private bool ExchangeClientCredentials()
		{
			try
			{
				string baseUrl = (Wejscie.Url ?? string.Empty).Trim();
				int adminIdx = baseUrl.IndexOf("/admin", StringComparison.OrdinalIgnoreCase);
				if (adminIdx > 0)
				{
					baseUrl = baseUrl.Substring(0, adminIdx);
				}
				baseUrl = baseUrl.TrimEnd('/');

				if (string.IsNullOrEmpty(baseUrl))
				{
					ErrMsg = "Błąd: brak adresu sklepu (Webserwis) dla autoryzacji Shopify.";
					return false;
				}

				if (!baseUrl.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
				{
					ErrMsg = "Błąd: adres sklepu Shopify musi używać HTTPS.";
					return false;
				}

				string url = baseUrl + "/admin/oauth/access_token";
				// Both credentials are percent-escaped, so characters such as & or = in the secret
				// cannot break the form body.
				string formBody = "grant_type=client_credentials&client_id=" + Uri.EscapeDataString(Wejscie.Client_id) + "&client_secret=" + Uri.EscapeDataString(Wejscie.Client_secret);

				SendHelperREST2 helper = new SendHelperREST2();
				helper.SetHeader("Content-Type", "application/x-www-form-urlencoded");

				DateTime startExecution = DateTime.Now;
				SendHelperREST2.SendResult resp = helper.POST(url, SendHelperREST.Type.RAW, formBody, null, null, "application/json", "utf-8", 0);

				// The exchange is logged before the reply is examined, so failed attempts are
				// recorded too.
				SaveExchangeRequest(url, startExecution, resp);

				if (resp.StatusCode == 200 && !string.IsNullOrWhiteSpace(resp.ResponseBody))
				{
					ixraLio.Eksport.Shops.Response.Shopify.Auth.ShopifyTokenResponse tokenResp = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Response.Shopify.Auth.ShopifyTokenResponse>(resp.ResponseBody);
					if (tokenResp != null && !string.IsNullOrEmpty(tokenResp.access_token))
					{
						// Falls back to 86399 seconds, one second under a day, when the reply
						// gives no positive lifetime. The expiry is stored as an absolute time.
						int expiresIn = tokenResp.expires_in > 0 ? tokenResp.expires_in : 86399;
						Wejscie.AccessToken = tokenResp.access_token;
						Wejscie.Login = tokenResp.access_token; // backward compatibility dla wszystkich konsumentów, które czytają Login
						Wejscie.TokenDate = DateTime.Now.AddSeconds(expiresIn);
						// SetKeys is set only after a successful exchange.
						Wejscie.SetKeys = true;

						evLog.Add(new EventLogHelper()
						{
							ShopId = Wejscie.IdUstawienia,
							ErrMsg = "Shopify - token client_credentials pobrany",
							Type = bralaVik.Helpers.New.EventType.Informacja,
							SKU = "Auth"
						});

						return true;
					}
				}

				// The response body is cut to its first 500 characters before it goes into ErrMsg
				// and the event log.
				string bodyShort = resp.ResponseBody ?? string.Empty;
				if (bodyShort.Length > 500)
				{
					bodyShort = bodyShort.Substring(0, 500);
				}

				ErrMsg = "Błąd autoryzacji Shopify (client_credentials). Kod: " + resp.StatusCode + ". Odpowiedź: " + bodyShort;
				evLog.Add(new EventLogHelper()
				{
					ShopId = Wejscie.IdUstawienia,
					ErrMsg = ErrMsg,
					Type = bralaVik.Helpers.New.EventType.Blad,
					SKU = "Auth"
				});
				return false;
			}
			catch (Exception ex)
			{
				ErrMsg = "Błąd: " + ex.Message;
				evLog.Add(new EventLogHelper()
				{
					ShopId = Wejscie.IdUstawienia,
					ErrMsg = ErrMsg,
					Type = bralaVik.Helpers.New.EventType.Blad,
					SKU = "Auth"
				});
				return false;
			}
		}

		/// <summary>
		/// Writes a diagnostic record of the token exchange. The secret is replaced by *** in the
		/// logged request, and the regex masks the access_token value in the body, so
		/// "access_token": "abc" becomes "access_token": "***". A missing response logs an empty
		/// body and HTTP code 0.
		/// </summary>
		private void SaveExchangeRequest(string url, DateTime startExec, SendHelperREST2.SendResult resp)
		{
			try
			{
				string requestLog = "grant_type=client_credentials&client_id=" + (Wejscie.Client_id ?? string.Empty) + "&client_secret=***";
				string responseLog = resp != null && resp.ResponseBody != null
					? Regex.Replace(resp.ResponseBody, @"(""access_token""\s*:\s*"")[^""]*", "$1***")
					: string.Empty;
				ERPBOX.SaveRequest(new ERPBOX.InputRequest()
				{
					API = "client_credentials",
					Request = requestLog,
					Response = responseLog,
					Url = url,
					ConnStr = Wejscie.ConnStrEmo,
					HttpCode = resp != null ? resp.StatusCode : 0,
					StartExecution = startExec,
					ExecuteTime = (decimal)(DateTime.Now - startExec).TotalSeconds,
					RequestHeader = string.Empty,
					ResponseHeader = resp != null ? resp.ResponseHeader : string.Empty
				}, Wejscie.IdUstawienia);
			}
			catch
			{
				// swallow — logowanie diagnostyczne nie powinno blokować flow
			}
		}
	}
}
