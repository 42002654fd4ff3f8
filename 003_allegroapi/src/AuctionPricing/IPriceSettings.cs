/*
 * Declares get/set pairs for an integer price range and a platform, plus a final-price
 * calculation.
 */
using allegro_api.obiekty.Interfejs.Aukcje.PriceItem;
using bralaVik.Rejestry.Helpers;

namespace AuctionPricing
{
	internal interface IPriceSettings
	{
		int GetMinPrice();

		void SetMinPrice(int minPrice);

		int GetMaxPrice();

		void SetMaxPrice(int maxPrice);

		Allegro GetPlatform();

		void SetPlatform(Allegro platform);

		/// <summary>
		/// Omitting value passes 0, not null.
		/// </summary>
		bool CalculateFinalPrice(Price price, int? value = 0);
	}
}
