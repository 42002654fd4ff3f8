/*
 * Describes one product element of the catalog feed for XmlSerializer. Most properties carry no
 * element attribute, so each child element is matched by the property's own name, and renaming a
 * property changes which XML element it reads. Plain values stay strings, the three flags are
 * parsed as booleans, and grouped data goes to nested types such as pictures, scents, set and the
 * params list.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ixraLio.objekty.online.Elnino.ProductsXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class catalogProduct
    {
        private string idField;
        /// <summary>
        /// Kept as a string, so any leading zeros in the code survive and no numeric overflow can
        /// occur.
        /// </summary>
        private string eanField;
        private catalogProductType typeField;
        private catalogProductBrand brandField;
        private catalogProductSeries seriesField;
        private catalogProductModel modelField;
        private string genderField;
        private catalogProductVolume volumeField;
        private string type_infoField;
        private string name_addonField;
        private catalogProductSet setField;
        private catalogProductPictures picturesField;
        private string shadeField;
        private string damageField;
        /// <summary>
        /// tester, sample and spatter must hold xs:boolean text (true, false, 1 or 0); any other
        /// text makes deserialization throw, and a missing element leaves false.
        /// </summary>
        private bool testerField;
        private bool sampleField;
        private bool spatterField;
        /// <summary>
        /// Filled from a scents element that holds top, middle and base lists; see
        /// catalogProductScents.
        /// </summary>
        private catalogProductScents scentsField;
        /// <summary>
        /// XmlArrayItem makes this read a params wrapper element whose param children become the
        /// list entries; the @ again only escapes the C# keyword.
        /// </summary>
        private List<catalogProductParam> paramsField;
        private string descriptionField;

        /// <remarks/>
        public string id { get{return this.idField;} set{this.idField = value;} }
        /// <remarks/>
        public string ean { get{return this.eanField;} set{this.eanField = value;} }
        /// <remarks/>
        public catalogProductType type { get{return this.typeField;} set{this.typeField = value;} }
        /// <remarks/>
        public catalogProductBrand brand { get{return this.brandField;} set{this.brandField = value;} }
        /// <remarks/>
        public catalogProductSeries series { get{return this.seriesField;} set{this.seriesField = value;} }
        /// <remarks/>
        public catalogProductModel model { get{return this.modelField;} set{this.modelField = value;} }
        /// <remarks/>
        public string gender { get{return this.genderField;} set{this.genderField = value;} }
        /// <remarks/>
        public catalogProductVolume volume { get{return this.volumeField;} set{this.volumeField = value;} }
        /// <remarks/>
        public string type_info { get{return this.type_infoField;} set{this.type_infoField = value;} }
        /// <remarks/>
        public string name_addon { get{return this.name_addonField;} set{this.name_addonField = value;} }
        /// <remarks/>
        public catalogProductSet @set { get{return this.setField;} set{this.setField = value;} }
        /// <remarks/>
        public catalogProductPictures pictures { get{return this.picturesField;} set{this.picturesField = value;} }
        /// <remarks/>
        public string shade { get{return this.shadeField;} set{this.shadeField = value;} }
        /// <remarks/>
        public string damage { get{return this.damageField;} set{this.damageField = value;} }
        /// <remarks/>
        public bool tester { get{return this.testerField;} set{this.testerField = value;} }
        /// <remarks/>
        public bool sample { get{return this.sampleField;} set{this.sampleField = value;} }
        /// <remarks/>
        public bool spatter { get{return this.spatterField;} set{this.spatterField = value;} }
        /// <remarks/>
        public catalogProductScents scents { get{return this.scentsField;} set{this.scentsField = value;} }
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("param", IsNullable = false)]
        public List<catalogProductParam> @params { get{return this.paramsField;} set{this.paramsField = value;} }
        /// <remarks/>
        public string description { get{return this.descriptionField;} set{this.descriptionField = value;} }
    }
}
