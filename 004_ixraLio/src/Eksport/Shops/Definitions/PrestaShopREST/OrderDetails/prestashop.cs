using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderDetails
{
	// UWAGA: Wygenerowany kod może wymagać co najmniej programu .NET Framework 4.5 lub .NET Core/Standard 2.0.
	/// <remarks/>
	[Obfuscation]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	public partial class prestashop
	{
		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("order_detail", IsNullable = false)]
		public List<prestashopOrder_detail> order_details { get; set; }
	}
}
