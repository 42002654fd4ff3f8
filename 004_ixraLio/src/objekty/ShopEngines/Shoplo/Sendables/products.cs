/*
 * Defines the JSON payloads for creating and updating shop products, serialized by Newtonsoft.Json
 * with property names used as keys. AddProduct and UpdateProduct each wrap one Product under a
 * "product" key, ProductBulkUpdate wraps a ProductFastUpdate array under "products", and
 * VariantFastUpdate wraps a VariantFast array under "variants". Most nullable members carry
 * NullValueHandling.Ignore, so a caller sends only the fields it sets. Members without that
 * attribute, or of non-nullable types, are always written: null as null, an unset int as 0.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ixraLio.objekty.ShopEngines.Shoplo.Common;

namespace ixraLio.objekty.ShopEngines.Shoplo.Sendables
{
	/// <summary>
	/// Serializes as {"product": {...}}; the wrapper has no null-ignore, so with product unset the
	/// body is {"product": null} under default settings.
	/// </summary>
	public class AddProduct
	{
		private Product _Product;

		public Product product
		{
			get { return _Product; }
			set { _Product = value; }
		}

		public AddProduct()
		{
		}
	}

	/// <summary>
	/// Produces exactly the same JSON as AddProduct; only the CLR type differs.
	/// </summary>
	public class UpdateProduct
	{
		private Product _Product;

		public Product product
		{
			get { return _Product; }
			set { _Product = value; }
		}

		public UpdateProduct()
		{
		}
	}
	/// <summary>
	/// Serializes as {"id": n}; the int default of 0 is written when id is never set.
	/// </summary>
	public class Category2
	{
		private int _Category;
		public int id
		{
			get { return _Category; }
			set { _Category = value; }
		}

		public Category2()
		{
		}
	}

	/// <summary>
	/// The int is written under the key "name"; an unset instance serializes as {"name": 0}.
	/// </summary>
	public class Collection
	{
		private int _Collection;
		public int name
		{
			get { return _Collection; }
			set { _Collection = value; }
		}

		public Collection()
		{
		}
	}

	/// <summary>
	/// Element of Product.images; with no null-ignore attributes, an unset src or title is written
	/// as null and img_main as false.
	/// </summary>
	public class Images
	{
		private string _Src;
		private string _Title;
		private bool _ImgMain;
		public string src
		{
			get { return _Src; }
			set { _Src = value; }
		}

		public string title
		{
			get { return _Title; }
			set { _Title = value; }
		}

		public bool img_main
		{
			get { return _ImgMain; }
			set { _ImgMain = value; }
		}

		public Images()
		{
		}
	}

	public class Product
	{
		private string _Sku;
		private string _Title;
		private string _Description;
		private string _ShortDescription;
		private int? _RequireShipping;
		private int? _Availability;
		private int? _Visibility;
		private int? _Weight;
		private int? _Width;
		private int? _Height;
		private int? _Depth;
		private int? _Diameter;
		private int? _IsSet;
		private int? _BuyIfEmpty;
		private int? _Quantity;
		private int? _Price;
		private int? _PriceRegular;
		private int? _Tax;
		private Images[] _Images;
		private string _Vendor;
		private MetaData _MetaData;
		private Variant[] _Variants;
		private int[] _Category;
		private Collection[] _Collection;
		private string _Tags;

		/// <summary>
		/// Every Product property except category drops nulls. For example, with only sku "A1" and
		/// price 1000 set, default settings give {"sku":"A1","price":1000,"category":null}.
		/// </summary>
		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string sku
		{
			get { return _Sku; }
			set { _Sku = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string title
		{
			get { return _Title; }
			set { _Title = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string description
		{
			get { return _Description; }
			set { _Description = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string short_description
		{
			get { return _ShortDescription; }
			set { _ShortDescription = value; }
		}

		/// <summary>
		/// Because these flags and sizes are int?, an explicit 0 is still sent, while null drops
		/// the key entirely.
		/// </summary>
		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? require_shipping
		{
			get { return _RequireShipping; }
			set { _RequireShipping = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? availability
		{
			get { return _Availability; }
			set { _Availability = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? visibility
		{
			get { return _Visibility; }
			set { _Visibility = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? weight
		{
			get { return _Weight; }
			set { _Weight = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? width
		{
			get { return _Width; }
			set { _Width = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? height
		{
			get { return _Height; }
			set { _Height = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? depth
		{
			get { return _Depth; }
			set { _Depth = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? diameter
		{
			get { return _Diameter; }
			set { _Diameter = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? is_set
		{
			get { return _IsSet; }
			set { _IsSet = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? buy_if_empty
		{
			get { return _BuyIfEmpty; }
			set { _BuyIfEmpty = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? quantity
		{
			get { return _Quantity; }
			set { _Quantity = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? price
		{
			get { return _Price; }
			set { _Price = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? price_regular
		{
			get { return _PriceRegular; }
			set { _PriceRegular = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? tax
		{
			get { return _Tax; }
			set { _Tax = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public Images[] images
		{
			get { return _Images; }
			set { _Images = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string vendor
		{
			get { return _Vendor; }
			set { _Vendor = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public MetaData metadata
		{
			get { return _MetaData; }
			set { _MetaData = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public Variant[] variants
		{
			get { return _Variants; }
			set { _Variants = value; }
		}

		/// <summary>
		/// This is the only Product member without NullValueHandling.Ignore: a null array is
		/// written as "category": null rather than omitted, and an empty array as [].
		/// </summary>
		public int[] category
		{
			get { return _Category; }
			set { _Category = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public Collection[] collections
		{
			get { return _Collection; }
			set { _Collection = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string tags
		{
			get { return _Tags; }
			set { _Tags = value; }
		}

		public Product()
		{
		}
	}

	/// <summary>
	/// visibility is a non-nullable int, so it is always written, as 0 if never set.
	/// </summary>
	[SendableObjectName(Name = "product")]
	public class ProductVisibility
	{
		private int _Visibility;

		public int visibility
		{
			get { return _Visibility; }
			set { _Visibility = value; }
		}

		public ProductVisibility()
		{
		}
	}
	/// <summary>
	/// Body {"products":[...]}; the array has no null-ignore, so leaving it unset sends "products":
	/// null.
	/// </summary>
	public class ProductBulkUpdate
	{
		private ProductFastUpdate[] _Products;

		public ProductFastUpdate[] products
		{
			get { return _Products; }
			set { _Products = value; }
		}

		public ProductBulkUpdate()
		{
		}
	}

	/// <summary>
	/// Wraps VariantFast items under "variants"; a null array is written as null.
	/// </summary>
	public class VariantFastUpdate
	{
		private VariantFast[] _Variants;

		public VariantFast[] variants
		{
			get { return _Variants; }
			set { _Variants = value; }
		}

		public VariantFastUpdate()
		{
		}
	}

	public class VariantFast
	{
		private int? _Id;
		private string _Sku;
		private int? _Price;
		private string _Barcode;
		/// <summary>
		/// quantity is decimal? here and in ProductFastUpdate, unlike Product's int? quantity, so a
		/// fractional value such as 2.5 can be sent.
		/// </summary>
		private decimal? _Quantity;

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? id
		{
			get { return _Id; }
			set { _Id = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string sku
		{
			get { return _Sku; }
			set { _Sku = value; }
		}
		/// <summary>
		/// price has no NullValueHandling.Ignore, so an unset price is sent as null while unset id,
		/// sku, barcode and quantity are dropped. For example, setting only id 7 gives
		/// {"id":7,"price":null}.
		/// </summary>
		public int? price
		{
			get { return _Price; }
			set { _Price = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string barcode
		{
			get { return _Barcode; }
			set { _Barcode = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public decimal? quantity
		{
			get { return _Quantity; }
			set { _Quantity = value; }
		}

		public VariantFast()
		{
		}
	}

	public class ProductFastUpdate
	{
		private int _Id;
		private int? _Visibility;
		private int? _Availability;
		private decimal? _Quantity;
		private int? _Price;
		private Variant[] _Variant;
		/// <summary>
		/// id is a non-nullable int, so every entry carries it; when it is left unset it is sent as
		/// 0.
		/// </summary>
		public int id
		{
			get { return _Id; }
			set { _Id = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? visibility
		{
			get { return _Visibility; }
			set { _Visibility = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? availability
		{
			get { return _Availability; }
			set { _Availability = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public decimal? quantity
		{
			get { return _Quantity; }
			set { _Quantity = value; }
		}

		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? price
		{
			get { return _Price; }
			set { _Price = value; }
		}

		/// <summary>
		/// The key is the singular "variant", and it holds the full Variant type from Common, not
		/// VariantFast.
		/// </summary>
		[JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public Variant[] variant
		{
			get { return _Variant; }
			set { _Variant = value; }
		}

		public ProductFastUpdate()
		{
		}
	}
}
