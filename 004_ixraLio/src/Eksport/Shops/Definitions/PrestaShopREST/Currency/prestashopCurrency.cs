using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Currency
{
	// UWAGA: Wygenerowany kod może wymagać co najmniej programu .NET Framework 4.5 lub .NET Core/Standard 2.0.
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public partial class prestashopCurrency
	{
		/// <remarks/>
		public string id { get; set; }
		/// <remarks/>
		public prestashopCurrencyName name { get; set; }
		/// <remarks/>
		public prestashopCurrencySymbol symbol { get; set; }
		/// <remarks/>
		public string iso_code { get; set; }
		/// <remarks/>
		public string numeric_iso_code { get; set; }
		/// <remarks/>
		public string precision { get; set; }
		/// <remarks/>
		public string conversion_rate { get; set; }
		/// <remarks/>
		public string deleted { get; set; }
		/// <remarks/>
		public string active { get; set; }
	}
}
