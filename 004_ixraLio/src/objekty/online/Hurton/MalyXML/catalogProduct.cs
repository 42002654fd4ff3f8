/*
 * Describes one product of the small feed for XmlSerializer; IxlelinConnector.PrzetworzMalyXML
 * returns a list of these from the products of Hurton.MalyXML.catalog. Every value, including qty,
 * is kept as text, so malformed numbers never stop loading and callers must parse them.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Hurton.MalyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class catalogProduct
    {
        private string skuField;
        private string modelField;
        private string eanField;
        /// <summary>
        /// Unlike the decimal? qty in DuzyXML, this qty is a string, so empty or non-numeric text
        /// loads without error.
        /// </summary>
        private string qtyField;
        private catalogProductPrices pricesField;
        private string typeField;
        private string availabilityInfoField;

        /// <remarks/>
        public string sku { get { return this.skuField; } set { this.skuField = value; } }
        /// <remarks/>
        public string model { get { return this.modelField; } set { this.modelField = value; } }
        /// <remarks/>
        public string ean { get { return this.eanField; } set { this.eanField = value; } }
        /// <remarks/>
        public string qty { get { return this.qtyField; } set { this.qtyField = value; } }
        /// <remarks/>
        public catalogProductPrices prices { get { return this.pricesField; } set { this.pricesField = value; } }
        /// <remarks/>
        public string type { get { return this.typeField; } set { this.typeField = value; } }
        /// <remarks/>
        public string availabilityInfo { get { return this.availabilityInfoField; } set { this.availabilityInfoField = value; } }
    }

}
