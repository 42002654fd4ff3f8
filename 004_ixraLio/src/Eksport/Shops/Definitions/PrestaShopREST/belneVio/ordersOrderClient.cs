using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.belneVio
{
	// UWAGA: Wygenerowany kod może wymagać co najmniej programu .NET Framework 4.5 lub .NET Core/Standard 2.0.
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public partial class ordersOrderClient
	{
		/// <remarks/>
		public int userID { get; set; }

		/// <remarks/>
		public string userMail { get; set; }

		/// <remarks/>
		public string username { get; set; }

		/// <remarks/>
		public string email { get; set; }

		/// <remarks/>
		public int newsletter { get; set; }

		/// <remarks/>
		public string language { get; set; }

		/// <remarks/>
		public int shippingAddressId { get; set; }

		/// <remarks/>
		public string shippingFirstName { get; set; }

		/// <remarks/>
		public string shippingLastName { get; set; }

		/// <remarks/>
		public string shippingCompany { get; set; }

		/// <remarks/>
		public string shippingStreet { get; set; }

		/// <remarks/>
		public string shippingPostCode { get; set; }

		/// <remarks/>
		public string shippingCity { get; set; }

		/// <remarks/>
		public object shippingState { get; set; }

		/// <remarks/>
		public string shippingCountryCode { get; set; }

		/// <remarks/>
		public string shippingCountry { get; set; }

		/// <remarks/>
		public string shippingPhone { get; set; }

		/// <remarks/>
		public int paymentAddressId { get; set; }

		/// <remarks/>
		public string paymentFirstName { get; set; }

		/// <remarks/>
		public string paymentLastName { get; set; }

		/// <remarks/>
		public string paymentCompany { get; set; }

		/// <remarks/>
		public string paymentNIP { get; set; }

		/// <remarks/>
		public string paymentStreet { get; set; }

		/// <remarks/>
		public string paymentPostCode { get; set; }

		/// <remarks/>
		public string paymentCity { get; set; }

		/// <remarks/>
		public object paymentState { get; set; }

		/// <remarks/>
		public string paymentCountryCode { get; set; }

		/// <remarks/>
		public string paymentCountry { get; set; }

		/// <remarks/>
		public string paymentPhone { get; set; }

		/// <remarks/>
		public object paymentTerm { get; set; }
	}
}
