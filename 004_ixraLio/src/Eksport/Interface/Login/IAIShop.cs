/*
 * Validates shop credentials and lists warehouses from the shop configuration returned by the IAI
 * GetConfig call. Both methods fetch the config on their own and find the shop by comparing each
 * shop_name with the configured URL stripped of its scheme. A positive shop_id means the login
 * matched. Errors are reported through ErrMsg rather than thrown.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Produkt;
using System;
using System.Collections.Generic;
using System.Dynamic;
using calbetro.WSDL.IAI_GetShopsData;

namespace ixraLio.Eksport.Interface.Login
{
	class IAIShop : ILogin
	{
		public input Wejscie { get; set; }
		public bool ModRewrite { get; set; }
		public string ErrMsg { get; set; }
		public bool Sprawdz()
		{
			ErrMsg = string.Empty;
			bool result = false;
			int ShopId = 0;
			try
			{
				responseType iai;
				iai = Produkt.IAIShop.GetConfig(Wejscie.Login, Wejscie.Pwd, Wejscie.Url);
				if (iai?.shops != null)
				{
					foreach (shopType type in iai.shops)
					{
						if (type.shop_name == Wejscie.Url.Replace("http://", string.Empty).Replace("https://", string.Empty))
						{
							ShopId = type.shop_id;
							break;
						}
					}
					if (ShopId > 0)
					{
						result = true;
						ErrMsg = string.Empty;
					}
					else
					{
						ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.";
						result = false;
					}
				}
				else
				{
					// Prefers the service's own fault text when the response carries one, and
					// otherwise falls back to the generic bad-credentials message.
					if (iai.errors != null && !String.IsNullOrEmpty(iai.errors?.faultString))
					{
						ErrMsg = "Błąd. " + iai.errors.faultString;
					}
					else
					{
						ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.";
					}
					result = false;
				}
			}
			catch (System.Exception ex)
			{
				ErrMsg = "Błąd podczas łączenia do webserwisu (iai-Shop). Opis: " + ex.Message;
				result = false;
			}
			return result;
		}

		public List<Warehouse> GetWarehouse()
		{
			List<Warehouse> result = new List<Warehouse>();
			int ShopId = 0;
			try
			{
				responseType iai;
				iai = Produkt.IAIShop.GetConfig(Wejscie.Login, Wejscie.Pwd, Wejscie.Url);
				foreach (shopType type in iai.shops)
				{
					if (type.shop_name == Wejscie.Url.Replace("http://", string.Empty).Replace("https://", string.Empty))
					{
						ShopId = type.shop_id;
						break;
					}
				}
				if (ShopId > 0)
				{
					// When the shop matched, a pseudo-warehouse with Id -1 comes first, followed
					// by one entry per stock.
					result.Add(new Warehouse()
					{
						Id = -1,
						Name = "Wszystkie (tylko dla zamówień)"
					});
					foreach (calbetro.WSDL.IAI_GetShopsData.stockType stockType in iai.stocks)
					{
						result.Add(new Warehouse()
						{
							Id = stockType.stock_id,
							Name = stockType.stock_name
						});
					}
					ErrMsg = string.Empty;
				}
				else
				{
					ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.";
				}
			}
			catch (System.Exception ex)
			{
				ErrMsg = "Błąd podczas łączenia do webserwisu (iai-Shop). Opis: " + ex.Message;
			}
			// On a mismatch or an exception the list is returned empty.
			return result;
		}
		public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
		public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();
	}
}
