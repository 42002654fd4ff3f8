/*
 * Validates Sylius credentials by handing the client id, secret, login and password to the static
 * SyliusREST client and then checking its authorization flag.
 */
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Login
{
	class Sylius : ILogin
	{
		public static string Token { get; set; }
		public static string TokenRefresh { get; set; }
		public static DateTime Expires { get; set; }
		public input Wejscie { get; set; }
		public bool ModRewrite { get; set; }
		public string ErrMsg { get; set; }

		public List<Warehouse> GetWarehouse()
		{
			return new List<Warehouse>();
		}

		public bool Sprawdz()
		{
			ErrMsg = string.Empty;
			bool result = false;
			try
			{
				// Order matters: parameters come first, then ForceAuthorizationIfNecessary against
				// the URL, then the static IsAuthorized is read.
				ixraLio.Eksport.Shops.SyliusREST.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.Login, Wejscie.Pwd);
				ixraLio.Eksport.Shops.SyliusREST.ForceAuthorizationIfNecessary(Wejscie.Url);
				if (ixraLio.Eksport.Shops.SyliusREST.IsAuthorized)
				{
					return true;
				}
				else
				{
					// The failure text comes from SyliusREST's own ErrMsg. Exceptions instead end
					// in the catch block and return false with the exception message.
					ErrMsg = ixraLio.Eksport.Shops.SyliusREST.ErrMsg;
					return false;
				}
			}
			catch (Exception ex)
			{
				result = false;
				ErrMsg = "Wyjątek. Opis" + ex.Message;
			}
			return result;
		}
		public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
		public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();
	}
}
