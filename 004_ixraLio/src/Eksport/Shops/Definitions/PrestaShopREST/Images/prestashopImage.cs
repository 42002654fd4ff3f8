using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Images
{
	// UWAGA: Wygenerowany kod może wymagać co najmniej programu .NET Framework 4.5 lub .NET Core/Standard 2.0.
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public partial class prestashopImage
	{
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("declination")]
		public List<prestashopImageDeclination> declination { get; set; }

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int id { get; set; }
	}
}
