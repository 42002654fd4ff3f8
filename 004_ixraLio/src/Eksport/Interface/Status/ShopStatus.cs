/*
 * Holds the Id, Name and SKU entries behind the shop lists here. Its strings start empty and
 * Dictionary starts as an empty list, not null.
 */
using System.Collections.Generic;


namespace ixraLio.Eksport.Interface.Status
{
	public class ShopStatus
	{
        public string TypeField { get; set; } = string.Empty;
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string SKU { get; set; } = string.Empty;

        public int EmoType { get; set; }
        public bool IsGUID { get; set; }
        public List<ShopStatus> Dictionary { get; set; } = new List<ShopStatus>();
    }
}
