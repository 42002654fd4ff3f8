using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.belneVio
{
	// UWAGA: Wygenerowany kod może wymagać co najmniej programu .NET Framework 4.5 lub .NET Core/Standard 2.0.
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public partial class ordersOrderProduct
	{
		/// <remarks/>
		public int counter { get; set; }

		/// <remarks/>
		public int parentCounter { get; set; }

		/// <remarks/>
		public object code { get; set; }

		/// <remarks/>
		public string tax_code { get; set; }

		/// <remarks/>
		public long productID { get; set; }

		/// <remarks/>
		public string productName { get; set; }

		/// <remarks/>
		public decimal price { get; set; }


		/// <remarks/>
		public decimal priceBrutto { get; set; }

		/// <remarks/>
		public decimal tax { get; set; }

		/// <remarks/>
		public decimal quantity { get; set; }

		/// <remarks/>
		public couponProduct couponProduct { get; set; }

		/// <remarks/>
		public decimal reductionPercent { get; set; }

		/// <remarks/>
		public decimal reductionAmount { get; set; }

		/// <remarks/>
		public int combinationID { get; set; }

		/// <remarks/>
		public string combinationName { get; set; }

		/// <remarks/>
		public object serial { get; set; }
	}

}
