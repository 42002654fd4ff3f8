/*
 * Shapes an order update body as {"order": {"order_status": n, "order_notes": "..."}} for
 * Newtonsoft.Json serialization, with property names used as JSON keys.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ixraLio.objekty.ShopEngines.Shoplo.Common;

namespace ixraLio.objekty.ShopEngines.Shoplo.Sendables
{
	public class Orders
	{
		private Order _Order;
		public Order order
		{
			get { return _Order; }
			set { _Order = value; }
		}

		public Orders()
		{
		}

		public class Order
		{
			private int? _Status;
			private string _OrderNotes;

			public int? order_status
			{
				get { return _Status; }
				set { _Status = value; }
			}

			public string order_notes
			{
				get { return _OrderNotes; }
				set { _OrderNotes = value; }
			}

			public Order()
			{
				// Notes default to empty, so an untouched order sends "order_notes": "" rather
				// than null; order_status has no default and is sent as null.
				order_notes = string.Empty;
			}
		}
	}
}
