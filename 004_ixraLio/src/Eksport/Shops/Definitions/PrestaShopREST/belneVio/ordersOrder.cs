using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.belneVio
{
	// UWAGA: Wygenerowany kod może wymagać co najmniej programu .NET Framework 4.5 lub .NET Core/Standard 2.0.
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public partial class ordersOrder
	{
		/// <remarks/>
		public int id { get; set; }

		/// <remarks/>
		public int statusID { get; set; }

		/// <remarks/>
		public string paymentMethodId { get; set; }

		/// <remarks/>
		public string paymentMethod { get; set; }

		/// <remarks/>
		public decimal paymentPrice { get; set; }

		/// <remarks/>
		public decimal paymentTaxValue { get; set; }

		/// <remarks/>
		public int shippingMethodId { get; set; }

		/// <remarks/>
		public string shippingMethod { get; set; }

		/// <remarks/>
		public decimal shippingPrice { get; set; }

		/// <remarks/>
		public decimal shippingTaxValue { get; set; }

		/// <remarks/>
		public object trackingNumber { get; set; }

		/// <remarks/>
		public string created { get; set; }

		/// <remarks/>
		public string modified { get; set; }

		/// <remarks/>
		public string comments { get; set; }

		/// <remarks/>
		public string source { get; set; }

		/// <remarks/>
		public int storeId { get; set; }

		/// <remarks/>
		public string currency { get; set; }

		/// <remarks/>
		public decimal currencyValue { get; set; }

		/// <remarks/>
		public object coupons { get; set; }

		/// <remarks/>
		public decimal orderSum { get; set; }

		/// <remarks/>
		public decimal paid { get; set; }

		/// <remarks/>
		public object paymentTransactionId { get; set; }

		/// <remarks/>
		public string paymentTransactionDate { get; set; }

		/// <remarks/>
		public object dateShipment { get; set; }

		/// <remarks/>
		public string language { get; set; }

		/// <remarks/>
		public ordersOrderClient client { get; set; }

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("product", IsNullable = false)]
		public ordersOrderProduct[] products { get; set; }
	}
}
