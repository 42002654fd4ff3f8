/*
 * Body holding one product id, written as {"id": n}; its SendableObjectName attribute carries the
 * name "products".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ixraLio.objekty.ShopEngines.Shoplo.Common;

namespace ixraLio.objekty.ShopEngines.Shoplo.Sendables
{
	[SendableObjectName(Name = "products")]
	public class ProductId
	{
		private int _Id;

		public int id
		{
			get { return _Id; }
			set { _Id = value; }
		}

		public ProductId()
		{
		}
	}
}
