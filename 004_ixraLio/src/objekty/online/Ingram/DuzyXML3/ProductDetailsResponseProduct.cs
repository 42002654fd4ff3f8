/*
 * Plain XmlSerializer data classes for the Ingram product-details XML. There is a root that holds
 * product records, and each product has text fields, an image list, one parameter group and a list
 * of related products; each parameter holds its list of values. Deserialization creates one object
 * per element and fills the backing fields through the property setters, and nothing here
 * validates or converts values. Element names default to the property names, except where an
 * attribute renames an item element or maps a value from an XML attribute. An element absent from
 * the input leaves its field null, so readers of these objects need to check for null.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Ingram.DuzyXML3
{
    /// <summary>
    /// The document element must be named ArrayOfProductDetailsResponseProduct in no namespace,
    /// because XmlRoot gives no name and so the class name is used; a root in some namespace will
    /// not deserialize. Serializable, DesignerCategory and AnonymousType do not change which XML is
    /// read: AnonymousType only keeps the type from appearing as a named type in generated schemas.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class ArrayOfProductDetailsResponseProduct
    {

        /// <summary>
        /// Stays null until the serializer meets at least one product element, so an empty root
        /// gives null rather than an empty array; PrzetworzDuzyXML checks for this.
        /// </summary>
        private ArrayOfProductDetailsResponseProductProductDetailsResponseProduct[] productDetailsResponseProductField;

        /// <summary>
        /// XmlElement on an array makes products repeated direct children of the root with no
        /// wrapping element. For example, three ProductDetailsResponseProduct children give an
        /// array of length 3, in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ProductDetailsResponseProduct")]
        public ArrayOfProductDetailsResponseProductProductDetailsResponseProduct[] ProductDetailsResponseProduct
        {
            get
            {
                return this.productDetailsResponseProductField;
            }
            set
            {
                this.productDetailsResponseProductField = value;
            }
        }
    }

    /// <summary>
    /// One product record. Each simple property maps to a child element of the same name and is
    /// kept as text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ArrayOfProductDetailsResponseProductProductDetailsResponseProduct
    {

        /// <summary>
        /// Kept as the exact text of the element, so formatting such as leading zeros survives.
        /// </summary>
        private string itemIDField;

        private string vPNField;

        private string vendorNameField;

        private string productShortDescriptionField;
        private string productLongDescriptionField;

        private string warrantyCodeField;

        private string warrantyLengthField;

        private string warrantyTypeField;

        /// <summary>
        /// Null when the Images element is absent from the product.
        /// </summary>
        private ArrayOfProductDetailsResponseProductProductDetailsResponseProductImage[] imagesField;

        /// <summary>
        /// A single object, not an array: the wrapper type exposes exactly one ParameterGroup
        /// property.
        /// </summary>
        private ArrayOfProductDetailsResponseProductProductDetailsResponseProductParameterGroups parameterGroupsField;

        private ArrayOfProductDetailsResponseProductProductDetailsResponseProductRelatedProduct[] relatedProductsField;

        public string ItemID
        {
            get
            {
                return this.itemIDField;
            }
            set
            {
                this.itemIDField = value;
            }
        }

        public string VPN
        {
            get
            {
                return this.vPNField;
            }
            set
            {
                this.vPNField = value;
            }
        }

        public string VendorName
        {
            get
            {
                return this.vendorNameField;
            }
            set
            {
                this.vendorNameField = value;
            }
        }

        public string ProductShortDescription
        {
            get
            {
                return this.productShortDescriptionField;
            }
            set
            {
                this.productShortDescriptionField = value;
            }
        }

        public string ProductLongDescription
        {
            get
            {
                return this.productLongDescriptionField;
            }
            set
            {
                this.productLongDescriptionField = value;
            }
        }

        public string WarrantyCode
        {
            get
            {
                return this.warrantyCodeField;
            }
            set
            {
                this.warrantyCodeField = value;
            }
        }

        /// <summary>
        /// Stored as text; any arithmetic on the warranty length needs parsing by the caller.
        /// </summary>
        public string WarrantyLength
        {
            get
            {
                return this.warrantyLengthField;
            }
            set
            {
                this.warrantyLengthField = value;
            }
        }

        public string WarrantyType
        {
            get
            {
                return this.warrantyTypeField;
            }
            set
            {
                this.warrantyTypeField = value;
            }
        }

        /// <summary>
        /// The default wrapper plus XmlArrayItem means XML of the form Images containing Image
        /// elements. IsNullable = false means nil items are not expected inside the wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Image", IsNullable = false)]
        public ArrayOfProductDetailsResponseProductProductDetailsResponseProductImage[] Images
        {
            get
            {
                return this.imagesField;
            }
            set
            {
                this.imagesField = value;
            }
        }

        /// <summary>
        /// Read from a ParameterGroups child element with default naming; absent means null.
        /// </summary>
        public ArrayOfProductDetailsResponseProductProductDetailsResponseProductParameterGroups ParameterGroups
        {
            get
            {
                return this.parameterGroupsField;
            }
            set
            {
                this.parameterGroupsField = value;
            }
        }

        /// <summary>
        /// Same wrapper-and-item pattern as Images, with RelatedProducts wrapping RelatedProduct
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("RelatedProduct", IsNullable = false)]
        public ArrayOfProductDetailsResponseProductProductDetailsResponseProductRelatedProduct[] RelatedProducts
        {
            get
            {
                return this.relatedProductsField;
            }
            set
            {
                this.relatedProductsField = value;
            }
        }
    }

    /// <summary>
    /// Each Image element carries its address in an Src XML attribute rather than in its element
    /// text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ArrayOfProductDetailsResponseProductProductDetailsResponseProductImage
    {

        private string srcField;

        /// <summary>
        /// XmlAttribute makes the serializer read Src from an attribute of the same name; an Image
        /// without that attribute leaves Src null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Src
        {
            get
            {
                return this.srcField;
            }
            set
            {
                this.srcField = value;
            }
        }
    }

    /// <summary>
    /// Wrapper for a product's ParameterGroups element. It holds one group, so all of a product's
    /// parameters come through ParameterGroup.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ArrayOfProductDetailsResponseProductProductDetailsResponseProductParameterGroups
    {

        private ArrayOfProductDetailsResponseProductProductDetailsResponseProductParameterGroupsParameterGroup parameterGroupField;

        public ArrayOfProductDetailsResponseProductProductDetailsResponseProductParameterGroupsParameterGroup ParameterGroup
        {
            get
            {
                return this.parameterGroupField;
            }
            set
            {
                this.parameterGroupField = value;
            }
        }
    }

    /// <summary>
    /// A named group with type and language text fields and its parameter list.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ArrayOfProductDetailsResponseProductProductDetailsResponseProductParameterGroupsParameterGroup
    {

        private string parameterGroupNameField;

        private string parameterGroupTypeField;

        private string parameterGroupLanguageField;

        private ArrayOfProductDetailsResponseProductProductDetailsResponseProductParameterGroupsParameterGroupParameter[] parametersField;

        public string ParameterGroupName
        {
            get
            {
                return this.parameterGroupNameField;
            }
            set
            {
                this.parameterGroupNameField = value;
            }
        }

        public string ParameterGroupType
        {
            get
            {
                return this.parameterGroupTypeField;
            }
            set
            {
                this.parameterGroupTypeField = value;
            }
        }

        public string ParameterGroupLanguage
        {
            get
            {
                return this.parameterGroupLanguageField;
            }
            set
            {
                this.parameterGroupLanguageField = value;
            }
        }

        /// <summary>
        /// The Parameters element wraps Parameter items, each deserialized into the parameter class
        /// below.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Parameter", IsNullable = false)]
        public ArrayOfProductDetailsResponseProductProductDetailsResponseProductParameterGroupsParameterGroupParameter[] Parameters
        {
            get
            {
                return this.parametersField;
            }
            set
            {
                this.parametersField = value;
            }
        }
    }

    /// <summary>
    /// One parameter: name, description and language as text, plus a list of values read from
    /// ParameterValue items inside ParameterValues.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ArrayOfProductDetailsResponseProductProductDetailsResponseProductParameterGroupsParameterGroupParameter
    {

        private string parameterNameField;

        private string parameterDescField;

        private string parameterLanguageField;

        private ArrayOfProductDetailsResponseProductProductDetailsResponseProductParameterGroupsParameterGroupParameterParameterValue[] parameterValuesField;

        public string ParameterName
        {
            get
            {
                return this.parameterNameField;
            }
            set
            {
                this.parameterNameField = value;
            }
        }

        public string ParameterDesc
        {
            get
            {
                return this.parameterDescField;
            }
            set
            {
                this.parameterDescField = value;
            }
        }

        public string ParameterLanguage
        {
            get
            {
                return this.parameterLanguageField;
            }
            set
            {
                this.parameterLanguageField = value;
            }
        }

        /// <summary>
        /// Each ParameterValue item becomes one array element, in document order; a missing
        /// ParameterValues element leaves the array null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ParameterValue", IsNullable = false)]
        public ArrayOfProductDetailsResponseProductProductDetailsResponseProductParameterGroupsParameterGroupParameterParameterValue[] ParameterValues
        {
            get
            {
                return this.parameterValuesField;
            }
            set
            {
                this.parameterValuesField = value;
            }
        }
    }
}
