/*
 * Turns a saved product file into objects. FToysConnector deserializes it through
 * Helpers.ConversionHelper.XMLToObject, either as the larger DuzyXML.products shape or the smaller
 * MalyXML.products shape, and returns the product entries as a list. Both root types read repeated
 * product elements placed directly under an unnamespaced products root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.FToys
{
	internal class FToysConnector
	{
		/// <summary>
		/// Returns only the product entries; root attributes such as datetime or version are
		/// dropped.
		/// </summary>
		public List<DuzyXML.productsProduct> PrzetworzDuzyXML(string file)
		{
			var product = Helpers.ConversionHelper.XMLToObject<DuzyXML.products>(file);

			return product.product.ToList();				
		}

		/// <summary>
		/// Same path as PrzetworzDuzyXML, but it reads the file with the MalyXML types.
		/// </summary>
		public List<MalyXML.productsProduct> PrzetworzMalyXML(string file)
		{
			var product = Helpers.ConversionHelper.XMLToObject<MalyXML.products>(file);
             
			return product.product.ToList();
		}  

	}
}

namespace ixraLio.objekty.online.FToys.MalyXML
{
    /// <summary>
    /// Root of the smaller file. Per XmlElement("product"), product elements sit directly under
    /// products with no wrapper. elments, clientid, lang and datetime are read as plain strings
    /// from root attributes with exactly those names, so renaming a property changes which
    /// attribute it reads.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class products
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public productsProduct[] product { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string elments { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string clientid { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string datetime { get; set; }
    }  
}

namespace ixraLio.objekty.online.FToys.DuzyXML
{
    /// <summary>
    /// Root of the larger file. It has the same members as MalyXML.products plus template and
    /// version attributes, all kept as unparsed strings. productsProductModel below reads one name
    /// element and any number of variant elements placed directly inside the model.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class products
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public productsProduct[] product { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string elments { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string clientid { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string datetime { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string template { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }
	}

	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class productsProductModel
	{

		/// <remarks/>
		public string name { get; set; }

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("variant")]
		public productsProductModelVariant[] variant { get; set; }
	}

}
