/*
 * Declares get/set method pairs for shop details and currency, plus a product-table getter.
 */
namespace ShopConfiguration
{
	internal interface IShopSettings
	{
		string GetShopName();

		void SetShopName(string shopName);

		string GetShopUrl();

		void SetShopUrl(string shopUrl);

		string GetContactEmail();

		void SetContactEmail(string contactEmail);

		bool GetIsActive();

		void SetIsActive(bool isActive);

		/// <summary>
		/// sklep is a read-write property, unlike the method pairs around it.
		/// </summary>
		int sklep
		{
			get;
			set;
		}

		string GetCurrency();

		void SetCurrency(string currency);

		System.Data.DataTable GetProductTable();
	}
}
