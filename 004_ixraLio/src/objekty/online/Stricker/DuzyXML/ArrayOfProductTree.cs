/*
 * Root wrapper for the product-tree XML. XmlSerializer maps each ProductTree element under the
 * ArrayOfProductTree root, which sits in no namespace, to one ArrayOfProductTreeProductTree entry
 * in the ProductTree list, in document order.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Stricker.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class ArrayOfProductTree
    {
        private System.Collections.Generic.List<ArrayOfProductTreeProductTree> productTreeField;

        [System.Xml.Serialization.XmlElementAttribute("ProductTree")]
        public System.Collections.Generic.List<ArrayOfProductTreeProductTree> ProductTree
        {
            get
            {
                return this.productTreeField;
            }
            set
            {
                this.productTreeField = value;
            }
        }
    }
}
