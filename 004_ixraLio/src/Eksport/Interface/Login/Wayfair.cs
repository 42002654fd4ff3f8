/*
 * Validates Wayfair credentials through the static Wayfair client, then reads its authorization
 * flag and last error.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Login
{
	class Wayfair : ILogin
	{
		public input Wejscie { get; set; }
		public bool ModRewrite { get; set; }
		public string ErrMsg { get; set; }
		public bool Sprawdz()
		{
			ixraLio.Eksport.Shops.Wayfair.SetAuthorizationParams(Wejscie.Url, Wejscie.Pwd); //client_id, client_secret, adres
			// Authorization is forced with Login and the settings id only after the parameters are
			// set, and IsAuthorized is read afterwards.
			ixraLio.Eksport.Shops.Wayfair.ForceAuthorizationIfNecessary(Wejscie.Login, Wejscie.IdUstawienia);
			if (ixraLio.Eksport.Shops.Wayfair.IsAuthorized)
			{
				return true;
			}
			else
			{
				// Prefers the reply's error_description. When that is missing, the message
				// combines the last status code with the raw response body.
				if (!String.IsNullOrEmpty(ixraLio.Eksport.Shops.Wayfair.LastErrorOccurred?.error_description))
				{
					ErrMsg = ixraLio.Eksport.Shops.Wayfair.LastErrorOccurred?.error_description;
				}
				else
				{
					ErrMsg = String.Format("Błąd {0}. Odpowiedź : {1}", ixraLio.Eksport.Shops.Wayfair.LastStatusCode, ixraLio.Eksport.Shops.Wayfair.LastRequestResponse);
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
}
