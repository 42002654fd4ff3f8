using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductShort
{
	// UWAGA: Wygenerowany kod może wymagać co najmniej programu .NET Framework 4.5 lub .NET Core/Standard 2.0.
	/// <remarks/>
	[Obfuscation]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	public partial class prestashop
	{
		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("product", IsNullable = false)]
		public List<prestashopProduct> products { get; set; }
	}
}
