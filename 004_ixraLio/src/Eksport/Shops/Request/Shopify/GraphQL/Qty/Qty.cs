/*
 * Holds the variables for setting inventory quantities: a named input with a reason and a list of
 * quantities per item and location. A separate set of variables activates an item at a location.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Request.Shopify.GraphQL.Qty
{
    public class InventorySetQuantitiesVariables
    {
		public InventorySetQuantitiesInput input { get; set; }
	}
	public class InventorySetQuantitiesInput
	{
		public string name { get; set; }
		public string reason { get; set; }
		public bool? ignoreCompareQuantity { get; set; }
		public List<InventorySetQuantity> quantities { get; set; }
		public string referenceDocumentUri { get; set; }

	}
	public class InventorySetQuantity
	{
		public string inventoryItemId { get; set; }
		public string locationId { get; set; }
		/// <summary>
		/// No property in this file has an ignore attribute. quantity is written as 0 when unset,
		/// and the nullable fields are serialized even when empty.
		/// </summary>
		public int quantity { get; set; }
		public int? compareQuantity { get; set; }
	}

	public class InventoryActivateVariables
	{
		public string inventoryItemId { get; set; }
		public string locationId { get; set; }
		public int? available { get; set; }
	}
}
