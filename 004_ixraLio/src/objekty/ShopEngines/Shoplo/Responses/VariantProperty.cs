/*
 * Names one variant property and gives its ordering position in pos.
 */
using ixraLio.objekty.ShopEngines.Shoplo.Common;
using Newtonsoft.Json;

namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
	public class VariantProperty
	{
		public int pos
		{
			get;
			set;
		}

		public string name
		{
			get;
			set;
		}
	}
}
