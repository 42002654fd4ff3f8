/*
 * Holds a single integer count and is internal, so only this assembly can use it.
 */
using Newtonsoft.Json;

namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
	internal class Count
	{
		public int count
		{
			get;
			set;
		}
	}
}
