using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.belneVio
{
	// UWAGA: Wygenerowany kod może wymagać co najmniej programu .NET Framework 4.5 lub .NET Core/Standard 2.0.
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	public partial class couponProduct
	{
		/// <remarks/>
		public byte couponId { get; set; }

		/// <remarks/>
		public string couponName { get; set; }

		/// <remarks/>
		public decimal couponPercentage { get; set; }

		/// <remarks/>
		public decimal couponReductionPrice { get; set; }

		/// <remarks/>
		public decimal couponReductionPriceBrutto { get; set; }

		/// <remarks/>
		public decimal couponReductionAmount { get; set; }

		/// <remarks/>
		public decimal couponReductionAmountBrutto { get; set; }

		/// <remarks/>
		public decimal couponProductTotal { get; set; }

		/// <remarks/>
		public decimal couponProductTotalBrutto { get; set; }
	}
}
