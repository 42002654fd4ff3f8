/*
 * Describes one product of the large feed for XmlSerializer; IxlelinConnector.PrzetworzDuzyXML
 * returns these from DuzyXML.catalog.products. Each child element is matched by property name;
 * prices go to a typed nested object and images to a string array, while most other values stay as
 * text.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Ixlelin.DuzyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class catalogProduct
    {
        private string idField;
        private string skuField;
        private string modelField;
        private string eanField;
        /// <summary>
        /// Nullable decimal, so a product with no qty element loads as null rather than 0, which
        /// lets callers tell a missing count from zero; text that is present must be in xs:decimal
        /// form, such as 5 or 5.0.
        /// </summary>
        private decimal? qtyField;
        private catalogProductPrices pricesField;
        private string nameField;
        private string brandField;
        private string categorySecondaryField;
        /// <summary>
        /// Read from an images wrapper whose image children become the array entries in document
        /// order.
        /// </summary>
        private string[] imagesField;
        private string descriptionField;
        /// <summary>
        /// weight stays a string, so no unit or number format is enforced on load.
        /// </summary>
        private string weightField;

        /// <remarks/>
        public string id { get { return this.idField; } set { this.idField = value; } }
        /// <remarks/>
        public string sku { get { return this.skuField; } set { this.skuField = value; } }
        /// <remarks/>
        public string model { get { return this.modelField; } set { this.modelField = value; } }
        /// <remarks/>
        public string ean { get { return this.eanField; } set { this.eanField = value; } }
        /// <remarks/>
        public decimal? qty { get { return this.qtyField; } set { this.qtyField = value; } }
        /// <remarks/>
        public catalogProductPrices prices { get { return this.pricesField; } set { this.pricesField = value; } }
        /// <remarks/>
        public string name { get { return this.nameField; } set { this.nameField = value; } }
        /// <remarks/>
        public string brand { get { return this.brandField; } set { this.brandField = value; } }
        /// <remarks/>
        public string categorySecondary { get { return this.categorySecondaryField; } set { this.categorySecondaryField = value; } }
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("image", IsNullable = false)]
        public string[] images { get { return this.imagesField; } set { this.imagesField = value; } }
        /// <remarks/>
        public string description { get { return this.descriptionField; } set { this.descriptionField = value; } }
        /// <remarks/>
        public string weight { get { return this.weightField; } set { this.weightField = value; } }
    }

}
