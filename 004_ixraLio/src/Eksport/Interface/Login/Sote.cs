/*
 * Validates Sote credentials by storing them in the static Sote shop client and asking it to
 * authorize for this settings id.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Login
{
	class Sote : ILogin
	{
		public input Wejscie { get; set; }
		public bool ModRewrite { get; set; }
		public string ErrMsg { get; set; }
		public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
		public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

		public List<Warehouse> GetWarehouse()
		{
			return new List<Warehouse>();
		}

		public bool Sprawdz()
		{
			ErrMsg = String.Empty;
			try
			{
				// Parameters must be set before Authorize, which is keyed by the same
				// IdUstawienia.
				ixraLio.Eksport.Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
				if (ixraLio.Eksport.Shops.Sote.Authorize(Wejscie.IdUstawienia))
				{
					return true;
				}
				else
				{
					// The client's last raw response becomes the error message.
					ErrMsg = ixraLio.Eksport.Shops.Sote.LastRequestResponse;
					return false;
				}
			}
			catch (Exception ex)
			{
				ErrMsg = "Wyjątek. Opis" + ex.Message;
				return false;
			}
		}
	}
}
