/*
 * Wraps a list of Category records decoded by JSON.NET, where the outer object must carry a
 * categories array.
 */
using ixraLio.objekty.ShopEngines.Shoplo.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
	public class Categories
	{
		/// <summary>
		/// JSON.NET throws if this key is absent or null, but an empty array still passes.
		/// </summary>
		[JsonRequired]
		public IList<Category> categories
		{
			get;
			set;
		}
	}

	public class Category
	{
		public int id
		{
			get;
			set;
		}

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

		public string url
		{
			get;
			set;
		}

		public string description
		{
			get;
			set;
		}

		public int parent
		{
			get;
			set;
		}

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

		public MetaData metadata
		{
			get;
			set;
		}
	}
}
