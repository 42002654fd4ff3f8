/*
 * Describes one product record of a catalogue feed for XML deserialization, where each child
 * element of a product binds to the public string property of the same name, backed by a private
 * field. Every value is kept as raw text, so prices, quantities, dimensions and weights reach
 * callers unparsed and unchecked.
 */
namespace ixraLio.objekty.online.ProLogistics.DuzyXML
{
    /// <summary>
    /// AnonymousType = true marks this as an inline element type rather than a named schema type,
    /// so it is only reached as a child of its parent element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class catalogueProduct
    {
        /// <summary>
        /// Backing fields are plain storage; the serializer reads and writes through the public
        /// properties, never through these private fields.
        /// </summary>
        private string sKUField;

        private string eANField;

        private string priceField;

        private string quantityField;

        private string stateField;

        private string discount_priceField;

        private string leadtime_to_shipField;

        private string category_1Field;

        private string category_2Field;

        private string category_3Field;

        private string titleField;

        private string descriptionField;

        private string main_image_white_bgField;

        private string main_image_color_bgField;

        private string image_1Field;

        private string image_2Field;

        private string image_3Field;

        private string image_4Field;

        private string image_5Field;

        private string image_6Field;

        private string image_7Field;

        private string image_8Field;

        private string image_9Field;

        private string image_10Field;

        private string colorField;

        private string materialField;

        private string widthField;

        private string depthField;

        private string heightField;

        private string shipping_timeField;

        private string total_carton_numberField;

        private string weightField;

        private string shape_PLField;

        private string agas_new_delivery_timeField;

        private string maintenance_allField;

        /// <summary>
        /// No XmlElement attribute is given, so the element name is the property name exactly, case
        /// included; renaming SKU to Sku would stop the feed's values from binding and leave the
        /// property null.
        /// </summary>
        public string SKU
        {
            get
            {
                return this.sKUField;
            }
            set
            {
                this.sKUField = value;
            }
        }

        /// <summary>
        /// EAN as a string keeps any leading zeros that an integer type would drop.
        /// </summary>
        public string EAN
        {
            get
            {
                return this.eANField;
            }
            set
            {
                this.eANField = value;
            }
        }

        /// <summary>
        /// price arrives as text, so a decimal comma or a suffix in the feed passes through
        /// untouched; any numeric parsing and culture choice belong to the caller.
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
        /// Being a string, an empty quantity element gives an empty string rather than a parse
        /// error, and a missing element gives null.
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
        /// state is untyped text; no set of allowed values is enforced here.
        /// </summary>
        public string state
        {
            get
            {
                return this.stateField;
            }
            set
            {
                this.stateField = value;
            }
        }

        /// <summary>
        /// Stored separately from price; nothing here relates the two or checks that one is lower
        /// than the other.
        /// </summary>
        public string discount_price
        {
            get
            {
                return this.discount_priceField;
            }
            set
            {
                this.discount_priceField = value;
            }
        }

        /// <summary>
        /// leadtime_to_ship is raw text as well; the type implies no unit or format.
        /// </summary>
        public string leadtime_to_ship
        {
            get
            {
                return this.leadtime_to_shipField;
            }
            set
            {
                this.leadtime_to_shipField = value;
            }
        }

        /// <summary>
        /// The three category levels are independent strings, and no hierarchy between them is
        /// checked.
        /// </summary>
        public string Category_1
        {
            get
            {
                return this.category_1Field;
            }
            set
            {
                this.category_1Field = value;
            }
        }

        public string Category_2
        {
            get
            {
                return this.category_2Field;
            }
            set
            {
                this.category_2Field = value;
            }
        }

        public string Category_3
        {
            get
            {
                return this.category_3Field;
            }
            set
            {
                this.category_3Field = value;
            }
        }

        /// <summary>
        /// The serializer turns XML entities and CDATA into plain text here; any HTML inside Title
        /// or Description is kept as it is.
        /// </summary>
        public string Title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }

        public string Description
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

        /// <summary>
        /// Element names match case-sensitively, so this binds only to an element spelled
        /// Main_image_white_bg.
        /// </summary>
        public string Main_image_white_bg
        {
            get
            {
                return this.main_image_white_bgField;
            }
            set
            {
                this.main_image_white_bgField = value;
            }
        }

        /// <summary>
        /// Independent of Main_image_white_bg; either one can be null when its element is absent.
        /// </summary>
        public string Main_image_color_bg
        {
            get
            {
                return this.main_image_color_bgField;
            }
            set
            {
                this.main_image_color_bgField = value;
            }
        }

        /// <summary>
        /// Image_1 to Image_10 are fixed slots rather than an array: an eleventh image element has
        /// no property and is ignored, and unused slots stay null.
        /// </summary>
        public string Image_1
        {
            get
            {
                return this.image_1Field;
            }
            set
            {
                this.image_1Field = value;
            }
        }

        public string Image_2
        {
            get
            {
                return this.image_2Field;
            }
            set
            {
                this.image_2Field = value;
            }
        }

        public string Image_3
        {
            get
            {
                return this.image_3Field;
            }
            set
            {
                this.image_3Field = value;
            }
        }

        public string Image_4
        {
            get
            {
                return this.image_4Field;
            }
            set
            {
                this.image_4Field = value;
            }
        }

        public string Image_5
        {
            get
            {
                return this.image_5Field;
            }
            set
            {
                this.image_5Field = value;
            }
        }

        public string Image_6
        {
            get
            {
                return this.image_6Field;
            }
            set
            {
                this.image_6Field = value;
            }
        }

        public string Image_7
        {
            get
            {
                return this.image_7Field;
            }
            set
            {
                this.image_7Field = value;
            }
        }

        public string Image_8
        {
            get
            {
                return this.image_8Field;
            }
            set
            {
                this.image_8Field = value;
            }
        }

        public string Image_9
        {
            get
            {
                return this.image_9Field;
            }
            set
            {
                this.image_9Field = value;
            }
        }

        public string Image_10
        {
            get
            {
                return this.image_10Field;
            }
            set
            {
                this.image_10Field = value;
            }
        }

        /// <summary>
        /// Color and Material are free text, with no lookup or normalisation applied.
        /// </summary>
        public string Color
        {
            get
            {
                return this.colorField;
            }
            set
            {
                this.colorField = value;
            }
        }

        public string Material
        {
            get
            {
                return this.materialField;
            }
            set
            {
                this.materialField = value;
            }
        }

        /// <summary>
        /// Width, Depth and Height carry no unit in their type; each string is stored exactly as
        /// the feed gives it.
        /// </summary>
        public string Width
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

        public string Depth
        {
            get
            {
                return this.depthField;
            }
            set
            {
                this.depthField = value;
            }
        }

        public string Height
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

        public string Shipping_time
        {
            get
            {
                return this.shipping_timeField;
            }
            set
            {
                this.shipping_timeField = value;
            }
        }

        /// <summary>
        /// Total_carton_number is text too, so a caller adding up cartons must parse it and handle
        /// null for products that omit it.
        /// </summary>
        public string Total_carton_number
        {
            get
            {
                return this.total_carton_numberField;
            }
            set
            {
                this.total_carton_numberField = value;
            }
        }

        public string Weight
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
        /// <summary>
        /// The suffix and mixed case are part of the element name, so the feed must spell Shape_PL
        /// exactly for this to be filled.
        /// </summary>
        public string Shape_PL
        {
            get
            {
                return this.shape_PLField;
            }
            set
            {
                this.shape_PLField = value;
            }
        }

        /// <summary>
        /// Kept apart from leadtime_to_ship and Shipping_time; the class does not reconcile these
        /// three delivery values.
        /// </summary>
        public string Agas_new_delivery_time
        {
            get
            {
                return this.agas_new_delivery_timeField;
            }
            set
            {
                this.agas_new_delivery_timeField = value;
            }
        }
        /// <summary>
        /// Last mapped value; a new feed element needs its own public property here, otherwise it
        /// is skipped on deserialization.
        /// </summary>
        public string Maintenance_all
        {
            get
            {
                return this.maintenance_allField;
            }
            set
            {
                this.maintenance_allField = value;
            }
        }
    }
}
