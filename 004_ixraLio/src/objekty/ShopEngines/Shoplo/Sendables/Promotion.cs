/*
 * Describes a promotion as a flat JSON object for Newtonsoft.Json, with each property name used as
 * its key. Every property is marked to drop null values, so a caller sets only the fields it wants
 * sent and the rest leave the body. Start and finish dates are sent as preformatted strings, and
 * the targeted ids go in two integer lists.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ixraLio.objekty.ShopEngines.Shoplo.Common;

namespace ixraLio.objekty.ShopEngines.Shoplo.Sendables
{
	public class Promotion
	{
		private int? _Id;
		private string _Title;
		private string _StartAt;
		private string _FinishAt;
		private int? _PromotionType;
		private int? _PromotionOnType;
		private decimal _PromotionValue;
		private List<int> _PromotionOn;
		private List<int> _Products;

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? id
		{
			get { return _Id; }
			set { _Id = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string title
		{
			get { return _Title; }
			set { _Title = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string start_at
		{
			get { return _StartAt; }
			set { _StartAt = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string finish_at
		{
			get { return _FinishAt; }
			set { _FinishAt = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? promotion_type
		{
			get { return _PromotionType; }
			set { _PromotionType = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? promotion_on_type
		{
			get { return _PromotionOnType; }
			set { _PromotionOnType = value; }
		}

		/// <summary>
		/// promotion_value is a non-nullable decimal, so the null-ignore setting never takes
		/// effect; the value is always written, as 0 when never set.
		/// </summary>
		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public decimal promotion_value
		{
			get { return _PromotionValue; }
			set { _PromotionValue = value; }
		}
		/// <summary>
		/// This attribute belongs to promotion_on_value below; the blank line between them does not
		/// detach it.
		/// </summary>
		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

		public List<int> promotion_on_value
		{
			get { return _PromotionOn; }
			set { _PromotionOn = value; }
		}
		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public List<int> products
		{
			get { return _Products; }
			set { _Products = value; }
		}

		public Promotion()
		{
		}
	}
}
