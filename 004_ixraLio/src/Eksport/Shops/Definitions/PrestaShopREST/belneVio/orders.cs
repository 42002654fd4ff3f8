namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.belneVio
{
	/// <summary>
	/// Root of the shop module's order export: one order with its client and products.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	public partial class orders
	{
		public ordersOrder order { get; set; }
	}
}
