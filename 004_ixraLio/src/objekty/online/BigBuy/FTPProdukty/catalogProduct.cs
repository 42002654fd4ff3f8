/*
 * Holds one product record read from an XML catalog by XmlSerializer. Each public property matches
 * a child element of the same name, case included, and each private field only backs its property.
 * Every value except feature is a plain string, so prices, sizes, stock and dates reach the caller
 * unparsed and must be converted there. An element missing from the input leaves its property
 * null, and an empty element gives an empty string.
 */
namespace ixraLio.objekty.online.BigBuy.FTPProdukty
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class catalogProduct
    {
        
        /// <summary>
        /// XmlSerializer fills the object through the public setters, so these fields are written
        /// only through their properties.
        /// </summary>
        private string idField;
        
        private string categoryField;
        
        private string nameField;
        
        private string attribute1Field;
        
        private string attribute2Field;
        
        private string value1Field;
        
        private string value2Field;
        
        private string descriptionField;
        
        private string brandField;
        
        /// <summary>
        /// The only member typed object: its element content is not turned into text but kept as
        /// whatever the serializer builds for an untyped member, so callers must check the runtime
        /// type before using it.
        /// </summary>
        private object featureField;
        
        private string priceField;
        
        private string pvp_bigbuyField;
        
        private string pvdField;
        
        private string ivaField;
        
        private string videoField;
        
        private string ean13Field;
        
        private string widthField;
        
        private string heightField;
        
        private string depthField;
        
        private string weightField;
        
        private string stockField;
        
        private string date_addField;
        
        private string date_updField;
        
        /// <summary>
        /// Eight fixed image slots. An element past image8 has no matching property, and
        /// XmlSerializer skips unknown elements unless an UnknownElement handler acts on them.
        /// </summary>
        private string image1Field;

        private string image2Field;

        private string image3Field;

        private string image4Field;

        private string image5Field;

        private string image6Field;

        private string image7Field;

        private string image8Field;

        private string conditionField;

        private string intrastatField;

        /// <summary>
        /// Kept as a string, so an id with leading zeros or letters survives unchanged; a
        /// comparison with a numeric id needs parsing first.
        /// </summary>
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <summary>
        /// Raw category value exactly as it appears in the element; no lookup against any category
        /// list happens here.
        /// </summary>
        public string category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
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
        /// attribute1 pairs with value1, and attribute2 with value2; nothing checks that both
        /// halves of a pair are present.
        /// </summary>
        public string attribute1
        {
            get
            {
                return this.attribute1Field;
            }
            set
            {
                this.attribute1Field = value;
            }
        }

        public string attribute2
        {
            get
            {
                return this.attribute2Field;
            }
            set
            {
                this.attribute2Field = value;
            }
        }

        public string value1
        {
            get
            {
                return this.value1Field;
            }
            set
            {
                this.value1Field = value;
            }
        }

        public string value2
        {
            get
            {
                return this.value2Field;
            }
            set
            {
                this.value2Field = value;
            }
        }

        /// <summary>
        /// Escaped markup inside the element arrives unescaped, since the XML reader decodes
        /// entities such as &amp;lt; before the setter runs.
        /// </summary>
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

        /// <summary>
        /// Brand as plain text; this class keeps no link from it to any separate brand record.
        /// </summary>
        public string brand
        {
            get
            {
                return this.brandField;
            }
            set
            {
                this.brandField = value;
            }
        }

        public object feature
        {
            get
            {
                return this.featureField;
            }
            set
            {
                this.featureField = value;
            }
        }

        /// <summary>
        /// price, pvp_bigbuy, pvd and iva load as text whatever their decimal separator. Parsing
        /// them later with the invariant culture would read "12,50" as 1250, because the comma
        /// counts as a thousands separator.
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

        public string pvp_bigbuy
        {
            get
            {
                return this.pvp_bigbuyField;
            }
            set
            {
                this.pvp_bigbuyField = value;
            }
        }

        public string pvd
        {
            get
            {
                return this.pvdField;
            }
            set
            {
                this.pvdField = value;
            }
        }

        public string iva
        {
            get
            {
                return this.ivaField;
            }
            set
            {
                this.ivaField = value;
            }
        }

        public string video
        {
            get
            {
                return this.videoField;
            }
            set
            {
                this.videoField = value;
            }
        }

        /// <summary>
        /// Kept as a string, so "0123456789012" keeps all 13 characters; the ulong ean13 in
        /// responseItem would hold 123456789012.
        /// </summary>
        public string ean13
        {
            get
            {
                return this.ean13Field;
            }
            set
            {
                this.ean13Field = value;
            }
        }

        /// <summary>
        /// width, height, depth and weight arrive unparsed, and this class records no unit for
        /// them.
        /// </summary>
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

        public string depth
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

        /// <summary>
        /// An empty stock element gives an empty string, not zero, so callers must handle both that
        /// and null before treating it as a count.
        /// </summary>
        public string stock
        {
            get
            {
                return this.stockField;
            }
            set
            {
                this.stockField = value;
            }
        }

        /// <summary>
        /// date_add and date_upd stay strings, so no date format is enforced; an unreadable date
        /// fails only where a caller converts it.
        /// </summary>
        public string date_add
        {
            get
            {
                return this.date_addField;
            }
            set
            {
                this.date_addField = value;
            }
        }

        public string date_upd
        {
            get
            {
                return this.date_updField;
            }
            set
            {
                this.date_updField = value;
            }
        }

        /// <summary>
        /// image1 to image8 are independent of each other. Any slot may be null or empty, and
        /// nothing requires the filled slots to come first.
        /// </summary>
        public string image1
        {
            get
            {
                return this.image1Field;
            }
            set
            {
                this.image1Field = value;
            }
        }

        public string image2
        {
            get
            {
                return this.image2Field;
            }
            set
            {
                this.image2Field = value;
            }
        }

        public string image3
        {
            get
            {
                return this.image3Field;
            }
            set
            {
                this.image3Field = value;
            }
        }

        public string image4
        {
            get
            {
                return this.image4Field;
            }
            set
            {
                this.image4Field = value;
            }
        }

        public string image5
        {
            get
            {
                return this.image5Field;
            }
            set
            {
                this.image5Field = value;
            }
        }

        public string image6
        {
            get
            {
                return this.image6Field;
            }
            set
            {
                this.image6Field = value;
            }
        }

        public string image7
        {
            get
            {
                return this.image7Field;
            }
            set
            {
                this.image7Field = value;
            }
        }

        public string image8
        {
            get
            {
                return this.image8Field;
            }
            set
            {
                this.image8Field = value;
            }
        }

        /// <summary>
        /// Copied verbatim; the set of allowed condition values is not checked here.
        /// </summary>
        public string condition
        {
            get
            {
                return this.conditionField;
            }
            set
            {
                this.conditionField = value;
            }
        }

        /// <summary>
        /// Kept as a string like the others, so any leading zeros in the code remain; it is null
        /// when the element is absent.
        /// </summary>
        public string intrastat
        {
            get
            {
                return this.intrastatField;
            }
            set
            {
                this.intrastatField = value;
            }
        }
    }
}
