/*
 * XmlSerializer classes for an offers feed. The root offers element holds repeated offer elements,
 * each mapped to offersOffer, and an offer's images child maps to the nested offersOfferImages.
 * Each property without an attribute reads a child element of the same name, so element names in
 * the feed must match the property names exactly.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Garett.DuzyXML
{
	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true)]
	[XmlRoot(Namespace = "", IsNullable = false)]
	public class offers
	{
		/// <summary>
		/// Filled from offer elements placed directly under the root, with no wrapping element;
		/// null if the feed has none.
		/// </summary>
		private offersOffer[] offerField;

		[XmlElement("offer")]
		public offersOffer[] offer
		{
			get { return this.offerField; }
			set { this.offerField = value; }
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true)]
	public class offersOffer
	{
		/// <summary>
		/// id is parsed as int and price as decimal, so a value that is not a plain
		/// invariant-format number makes the whole deserialization throw; quantity and the other
		/// fields stay as raw text.
		/// </summary>
		private int idField;
		private decimal priceField;
		private string nameField;
		private string availabilityField;
		private string eanField;
		private string product_codeField;
		private string producerField;
		private string categoryField;
		private string main_imageField;
		/// <summary>
		/// Null when the offer has no images element; main_image is a separate field and is not
		/// copied into image_0.
		/// </summary>
		private offersOfferImages imagesField;
		private string descField;
		private string quantityField;

		public int id
		{
			get { return this.idField; }
			set { this.idField = value; }
		}

		public decimal price
		{
			get { return this.priceField; }
			set { this.priceField = value; }
		}

		public string name
		{
			get { return this.nameField; }
			set { this.nameField = value; }
		}

		public string producer
		{
			get { return this.producerField; }
			set { this.producerField = value; }
		}

		public string category
		{
			get { return this.categoryField; }
			set { this.categoryField = value; }
		}

		public string main_image
		{
			get { return this.main_imageField; }
			set { this.main_imageField = value; }
		}

		public offersOfferImages images
		{
			get { return this.imagesField; }
			set { this.imagesField = value; }
		}

		public string desc
		{
			get { return this.descField; }
			set { this.descField = value; }
		}

		public string quantity
		{
			get { return this.quantityField; }
			set { this.quantityField = value; }
		}

		public string availability
		{
			get { return this.availabilityField; }
			set { this.availabilityField = value; }
		}

		public string ean
		{
			get { return this.eanField; }
			set { this.eanField = value; }
		}

		public string product_code
		{
			get { return this.product_codeField; }
			set { this.product_codeField = value; }
		}

		/// <summary>
		/// Holds up to six image values, image_0 to image_5; any further image elements have no
		/// property to land in.
		/// </summary>
		[Serializable]
		[DesignerCategory("code")]
		[XmlType(AnonymousType = true)]
		public class offersOfferImages
		{
			private string image_0Field;
			private string image_1Field;
			private string image_2Field;
			private string image_3Field;
			private string image_4Field;
			private string image_5Field;

			public string image_0
			{
				get { return this.image_0Field; }
				set { this.image_0Field = value; }
			}

			public string image_1
			{
				get { return this.image_1Field; }
				set { this.image_1Field = value; }
			}

			public string image_2
			{
				get { return this.image_2Field; }
				set { this.image_2Field = value; }
			}

			public string image_3
			{
				get { return this.image_3Field; }
				set { this.image_3Field = value; }
			}

			public string image_4
			{
				get { return this.image_4Field; }
				set { this.image_4Field = value; }
			}

			public string image_5
			{
				get { return this.image_5Field; }
				set { this.image_5Field = value; }
			}
		}
	}
}
