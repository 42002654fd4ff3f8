/*
 * Holds one product record read from or written to an XML product feed by XmlSerializer, with each
 * public property mapped to a child element of the same name. Every scalar value is kept as raw
 * text, so numbers, codes and flags pass through unchanged and callers must parse them. The
 * descriptive text and the images are spread over fixed, numbered slots rather than collections.
 * The attributes property is the one typed collection, and variants holds whatever XML appears
 * under that element. On writing, the serializer emits the elements in the order the properties
 * are declared.
 */
namespace ixraLio.objekty.online.Draleno.DuzyXML
{
    /// <summary>
    /// AnonymousType means the schema defines this type inline under its parent element, so no
    /// named schema type is produced for it and the element name comes from the member that holds a
    /// product.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProduct
    {
        /// <summary>
        /// Each backing field starts as null and stays null when its element is absent from the
        /// input. An element that is present but empty, such as &lt;quantity/&gt;, yields an empty
        /// string instead, so callers that care must test for both.
        /// </summary>
        private string product_idField;

        private string nameField;

        private string quantityField;

        private string eanField;

        private string skuField;

        private string category_nameField;

        private string manufacturer_nameField;

        private string priceField;

        private string tax_rateField;

        private string weightField;

        private string widthField;

        private string heightField;

        private string lengthField;

        private string packaging_quantityField;

        private string shipping_dimensionField;

        private string dropshippingField;

        private string trade_indexField;

        /// <summary>
        /// The main description plus four numbered extra slots. The serializer ignores an element
        /// outside these names, such as description_extra_5, rather than failing, so such content
        /// is silently lost.
        /// </summary>
        private string descriptionField;

        private string description_extra_1Field;

        private string description_extra_2Field;

        private string description_extra_3Field;

        private string description_extra_4Field;

        /// <summary>
        /// There is one main image slot and fifteen extra image slots, sixteen in total. An
        /// image_extra_16 element would be skipped as unknown, so a product with more pictures
        /// keeps only the first sixteen.
        /// </summary>
        private string imageField;

        private string image_extra_1Field;

        private string image_extra_2Field;

        private string image_extra_3Field;

        private string image_extra_4Field;

        private string image_extra_5Field;

        private string image_extra_6Field;

        private string image_extra_7Field;

        private string image_extra_8Field;

        private string image_extra_9Field;

        private string image_extra_10Field;

        private string image_extra_11Field;

        private string image_extra_12Field;

        private string image_extra_13Field;

        private string image_extra_14Field;

        private string image_extra_15Field;

        /// <summary>
        /// Typed as object, so the serializer does not map its content to a known class. An element
        /// without an xsi:type comes back as raw XML nodes that the caller must walk.
        /// </summary>
        private object variantsField;

        /// <summary>
        /// This is null when the attributes element is missing. If the element is present but has
        /// no children, the array is empty with zero length.
        /// </summary>
        private productsProductAttribute[] attributesField;

        /// <summary>
        /// Kept as text, so an identifier like "00123" keeps its leading zeros and is compared as a
        /// string, not a number.
        /// </summary>
        public string product_id
        {
            get
            {
                return this.product_idField;
            }
            set
            {
                this.product_idField = value;
            }
        }

        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <summary>
        /// Stock count as text. Turning it into a number is up to the caller, and an empty or null
        /// value has to be handled before parsing.
        /// </summary>
        public string quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }

        /// <summary>
        /// A string keeps barcodes with a leading zero intact. For example, "0123456789012" would
        /// lose its first digit if it were stored as a number.
        /// </summary>
        public string ean
        {
            get
            {
                return this.eanField;
            }
            set
            {
                this.eanField = value;
            }
        }

        public string sku
        {
            get
            {
                return this.skuField;
            }
            set
            {
                this.skuField = value;
            }
        }

        public string category_name
        {
            get
            {
                return this.category_nameField;
            }
            set
            {
                this.category_nameField = value;
            }
        }

        public string manufacturer_name
        {
            get
            {
                return this.manufacturer_nameField;
            }
            set
            {
                this.manufacturer_nameField = value;
            }
        }

        /// <summary>
        /// The price stays as the exact text from the feed. Any numeric conversion must pick a
        /// culture explicitly, because "12,50" is twelve and a half under a comma-decimal culture
        /// but does not parse, or parses wrongly, under the invariant culture.
        /// </summary>
        public string price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        /// <summary>
        /// The rate is text in whatever form the feed uses. Whether "23" means a percentage or a
        /// fraction is not decided here.
        /// </summary>
        public string tax_rate
        {
            get
            {
                return this.tax_rateField;
            }
            set
            {
                this.tax_rateField = value;
            }
        }

        /// <summary>
        /// The weight and the three dimensions below carry no unit in this class. They are copied
        /// as text, and the caller decides how to read them.
        /// </summary>
        public string weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        public string width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }

        public string height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }

        public string length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }

        public string packaging_quantity
        {
            get
            {
                return this.packaging_quantityField;
            }
            set
            {
                this.packaging_quantityField = value;
            }
        }

        /// <summary>
        /// A single text value, not separate numbers. Any splitting into parts is left to the code
        /// that reads it.
        /// </summary>
        public string shipping_dimension
        {
            get
            {
                return this.shipping_dimensionField;
            }
            set
            {
                this.shipping_dimensionField = value;
            }
        }

        /// <summary>
        /// Stored as text rather than bool, so any value the feed sends, such as "1", "true" or
        /// "yes", is accepted unchanged. Interpreting it is left to the caller.
        /// </summary>
        public string dropshipping
        {
            get
            {
                return this.dropshippingField;
            }
            set
            {
                this.dropshippingField = value;
            }
        }

        public string trade_index
        {
            get
            {
                return this.trade_indexField;
            }
            set
            {
                this.trade_indexField = value;
            }
        }

        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        public string description_extra_1
        {
            get
            {
                return this.description_extra_1Field;
            }
            set
            {
                this.description_extra_1Field = value;
            }
        }

        public string description_extra_2
        {
            get
            {
                return this.description_extra_2Field;
            }
            set
            {
                this.description_extra_2Field = value;
            }
        }

        public string description_extra_3
        {
            get
            {
                return this.description_extra_3Field;
            }
            set
            {
                this.description_extra_3Field = value;
            }
        }

        public string description_extra_4
        {
            get
            {
                return this.description_extra_4Field;
            }
            set
            {
                this.description_extra_4Field = value;
            }
        }

        /// <summary>
        /// Together with the extras below, these properties hold image references exactly as given.
        /// Unused slots are null or empty, so a consumer that collects pictures should skip those
        /// rather than treat them as addresses.
        /// </summary>
        public string image
        {
            get
            {
                return this.imageField;
            }
            set
            {
                this.imageField = value;
            }
        }

        public string image_extra_1
        {
            get
            {
                return this.image_extra_1Field;
            }
            set
            {
                this.image_extra_1Field = value;
            }
        }

        public string image_extra_2
        {
            get
            {
                return this.image_extra_2Field;
            }
            set
            {
                this.image_extra_2Field = value;
            }
        }

        public string image_extra_3
        {
            get
            {
                return this.image_extra_3Field;
            }
            set
            {
                this.image_extra_3Field = value;
            }
        }

        public string image_extra_4
        {
            get
            {
                return this.image_extra_4Field;
            }
            set
            {
                this.image_extra_4Field = value;
            }
        }

        public string image_extra_5
        {
            get
            {
                return this.image_extra_5Field;
            }
            set
            {
                this.image_extra_5Field = value;
            }
        }

        public string image_extra_6
        {
            get
            {
                return this.image_extra_6Field;
            }
            set
            {
                this.image_extra_6Field = value;
            }
        }

        public string image_extra_7
        {
            get
            {
                return this.image_extra_7Field;
            }
            set
            {
                this.image_extra_7Field = value;
            }
        }

        public string image_extra_8
        {
            get
            {
                return this.image_extra_8Field;
            }
            set
            {
                this.image_extra_8Field = value;
            }
        }

        public string image_extra_9
        {
            get
            {
                return this.image_extra_9Field;
            }
            set
            {
                this.image_extra_9Field = value;
            }
        }

        public string image_extra_10
        {
            get
            {
                return this.image_extra_10Field;
            }
            set
            {
                this.image_extra_10Field = value;
            }
        }

        public string image_extra_11
        {
            get
            {
                return this.image_extra_11Field;
            }
            set
            {
                this.image_extra_11Field = value;
            }
        }

        public string image_extra_12
        {
            get
            {
                return this.image_extra_12Field;
            }
            set
            {
                this.image_extra_12Field = value;
            }
        }

        public string image_extra_13
        {
            get
            {
                return this.image_extra_13Field;
            }
            set
            {
                this.image_extra_13Field = value;
            }
        }

        public string image_extra_14
        {
            get
            {
                return this.image_extra_14Field;
            }
            set
            {
                this.image_extra_14Field = value;
            }
        }

        public string image_extra_15
        {
            get
            {
                return this.image_extra_15Field;
            }
            set
            {
                this.image_extra_15Field = value;
            }
        }

        /// <summary>
        /// Any XML content is accepted on read. On write, the serializer can only emit a value
        /// whose runtime type it knows how to handle, so assigning an arbitrary object may make
        /// serialization fail.
        /// </summary>
        public object variants
        {
            get
            {
                return this.variantsField;
            }
            set
            {
                this.variantsField = value;
            }
        }

        /// <summary>
        /// The serializer expects an attributes wrapper element whose children are named attribute,
        /// each read into one productsProductAttribute. IsNullable = false means a null entry in
        /// the array is left out when writing instead of being emitted as an xsi:nil element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable = false)]
        public productsProductAttribute[] attributes
        {
            get
            {
                return this.attributesField;
            }
            set
            {
                this.attributesField = value;
            }
        }
    }
}
