/*
 * Checks shop credentials by calling the web-service connector's doAuth at the configured URL, and
 * reports no warehouses.
 */
using bralaVik.Helpers.New;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using ixraLio.pl.goshop.emo.www;

namespace ixraLio.Eksport.Interface.Login
{
	class GOShop : ILogin
	{
		public input Wejscie { get; set; }
		public bool ModRewrite { get; set; }
		public string ErrMsg { get; set; }
		/// <summary>
		/// Returns true only when doAuth succeeds. A false reply yields a bad-credentials message,
		/// while any exception is caught and its text is appended to a connection error.
		/// </summary>
		public bool Sprawdz()
		{
			ErrMsg = string.Empty;
			bool result = false;
			try
			{
				var con = new pl.goshop.emo.www.Connector();
				con.Url = Wejscie.Url;
				if (con.doAuth(Wejscie.Login, Wejscie.Pwd) == true)
				{
					ErrMsg = string.Empty;
					result = true;
				}
				else
				{
					ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.";
					result = false;
				}
			}
			catch (System.Exception ex)
			{
				ErrMsg = "Błąd podczas łączeni do webserwisu. Opis: " + ex.Message;
				result = false;
			}
			return result;
		}


		public List<Warehouse> GetWarehouse()
		{
			// A new empty list on each call, so callers get no warehouses here.
			return new List<Warehouse>();
		}

		public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();
		public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
	}
}
