/*
 * Describes one image record with ids, position, extension, title, source and timestamps, and
 * types the dates as DateTime.
 */
using ixraLio.objekty.ShopEngines.Shoplo.Common;
using Newtonsoft.Json;

namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
	public class Image
	{
		public int id
		{
			get;
			set;
		}

		public int position
		{
			get;
			set;
		}

		public int product_id
		{
			get;
			set;
		}

		public string ext
		{
			get;
			set;
		}

		public string title
		{
			get;
			set;
		}

		/// <summary>
		/// DateTime is non-nullable, so an unset value stays DateTime.MinValue.
		/// </summary>
		public System.DateTime created_at
		{
			get;
			set;
		}

		public System.DateTime updated_at
		{
			get;
			set;
		}

		public string src
		{
			get;
			set;
		}
	}
}
