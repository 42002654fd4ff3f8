/*
 * Maps a request method to the shop's connector endpoint URL.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Interface.Login
{
	class CSCart : Webserwis
	{
		/// <summary>
		/// {0} is the shop base URL and {1} the action, so the authorization call yields
		/// index.php?dispatch=emo_connector.auth under that base.
		/// </summary>
		public const string Dispatch = "{0}index.php?dispatch=emo_connector.{1}";
		protected override string GenerateUrl(Metody metoda)
		{
			if (metoda == Metody.Autoryzacja)
			{
				return String.Format(Dispatch, Wejscie.Url, "auth");
			}
			return String.Empty;
		}
	}
}
