/*
 * Root of the stock XML in the service namespace. Each Stock element becomes one entry of the
 * public Stock list field, which XmlSerializer fills directly because it maps public fields as
 * well as properties.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Stricker.StanyXML.NEW
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.stricker-europe.com/services/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = false)]
    public partial class ArrayOfStock
    {

        private ArrayOfStockStock[] stockField;

        [System.Xml.Serialization.XmlElementAttribute("Stock")]
        public System.Collections.Generic.List<ArrayOfStockStock> Stock;
    }
}
