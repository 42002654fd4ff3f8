/*
 * A warehouse entry with an id and a name. Typ defaults to 1 and SKU to an empty string.
 */
using System;

namespace ixraLio.Eksport.Interface.Login
{
	public class Warehouse
	{
		public long Id { get; set; }
		public string Name { get; set; }
		public string SKU { get; set; } = String.Empty;
		public int Typ { get; set; }

		public Warehouse()
		{
			this.Typ = 1;
		}
	}
}
