using System.Xml.Schema;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ImagesProductsDelete
{
    /// <summary>
    /// Root of a product's image list.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class prestashop
    {
        public prestashopImage image { get; set; }
    }

    /// <summary>
    /// One image of the product: its id and address.
    /// </summary>
    public class prestashopImageDeclination
    {
        [XmlAttribute]
        public int id { get; set; }
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
    }
}
