/*
 * Removes every "Api.asmx" from a license URL, then appends it once.
 */
using ixraLio.ExtensionMethods;
using System;

namespace ixraLio.Eksport.Shops
{
    class GoShop2
    {
		public static string GetUrl(string urlLicense)
		{
			return string.Format("{0}Api.asmx", urlLicense.Replace("Api.asmx",string.Empty));
		}
	}
}
