/*
 * Maps one product element into typed properties for XmlSerializer, each child element filling the
 * property of the same name. Identifiers and the availability flag are ints, so they are parsed
 * while loading and malformed text there fails the whole document. Text fields, prices and VAT
 * values stay strings and pass through unparsed. Four price and VAT values carry Specified flags
 * that tell whether the element appeared. Images come from a wrapper element, and attached files
 * map to a nested rootProductFiles object.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Opus.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class rootProduct
    {

        /// <summary>
        /// An id that is not a whole number, or an empty element, makes the whole file fail to
        /// load.
        /// </summary>
        private int idField;

        /// <summary>
        /// Parsed as an int like id. If the element is absent the value stays 0, which looks the
        /// same as a real 0.
        /// </summary>
        private int variant_idField;

        /// <summary>
        /// Same int parsing and 0-when-absent rule as variant_id.
        /// </summary>
        private int product_idField;

        /// <summary>
        /// A string, unlike id, so any text is accepted here.
        /// </summary>
        private string txt_idField;

        /// <summary>
        /// sku, ean, gtin, mpn and name below are plain strings. Missing elements give null, empty
        /// ones give an empty string, and no format check is made on the codes.
        /// </summary>
        private string skuField;

        private string eanField;

        private string gtinField;

        private string mpnField;

        private string nameField;

        private string image_representerField;

        private string urlField;

        /// <summary>
        /// Typed int, so category text that is not a whole number stops the load. category_name
        /// alongside it is free text.
        /// </summary>
        private int category_idField;

        private string category_nameField;

        /// <summary>
        /// Kept as text so the feed's decimal separator does not matter while loading. Converting
        /// it to a number is left to the reader.
        /// </summary>
        private string price_netField;

        /// <summary>
        /// True only when a price_net element was present in the input. When writing, price_net is
        /// emitted only while this flag is true.
        /// </summary>
        private bool price_netFieldSpecified;

        private string price_grossField;

        /// <summary>
        /// Presence flag for price_gross, set and used the same way.
        /// </summary>
        private bool price_grossFieldSpecified;

        private string vat_valueField;

        /// <summary>
        /// Presence flag for vat_value, with the same rules.
        /// </summary>
        private bool vat_valueFieldSpecified;

        private string vat_percentField;

        /// <summary>
        /// Presence flag for vat_percent, with the same rules.
        /// </summary>
        private bool vat_percentFieldSpecified;

        /// <summary>
        /// An int rather than a bool, so numeric flags load as given, while text such as true would
        /// make the whole file fail.
        /// </summary>
        private int is_availableField;

        private string availability_textField;

        /// <summary>
        /// A string kept separately from is_available; no link between the two is enforced.
        /// </summary>
        private string in_stockField;

        /// <summary>
        /// Filled from an images wrapper element whose image children become the entries, in
        /// document order. IsNullable=false means no entry is written with xsi:nil.
        /// </summary>
        private string[] imagesField;

        /// <summary>
        /// Read from a nested files element. It is null when a product has no such element, so
        /// check before use.
        /// </summary>
        private rootProductFiles filesField;

        /// <remarks/>
        public int id
        {
            get
            {
                return idField;
            }
            set
            {
                idField = value;
            }
        }

        /// <remarks/>
        public int variant_id
        {
            get
            {
                return variant_idField;
            }
            set
            {
                variant_idField = value;
            }
        }

        /// <remarks/>
        public int product_id
        {
            get
            {
                return product_idField;
            }
            set
            {
                product_idField = value;
            }
        }

        /// <remarks/>
        public string txt_id
        {
            get
            {
                return txt_idField;
            }
            set
            {
                txt_idField = value;
            }
        }

        /// <remarks/>
        public string sku
        {
            get
            {
                return skuField;
            }
            set
            {
                skuField = value;
            }
        }

        /// <remarks/>
        public string ean
        {
            get
            {
                return eanField;
            }
            set
            {
                eanField = value;
            }
        }

        /// <remarks/>
        public string gtin
        {
            get
            {
                return gtinField;
            }
            set
            {
                gtinField = value;
            }
        }

        /// <remarks/>
        public string mpn
        {
            get
            {
                return mpnField;
            }
            set
            {
                mpnField = value;
            }
        }

        /// <remarks/>
        public string name
        {
            get
            {
                return nameField;
            }
            set
            {
                nameField = value;
            }
        }

        /// <remarks/>
        public string image_representer
        {
            get
            {
                return image_representerField;
            }
            set
            {
                image_representerField = value;
            }
        }

        /// <remarks/>
        public string url
        {
            get
            {
                return urlField;
            }
            set
            {
                urlField = value;
            }
        }

        /// <remarks/>
        public int category_id
        {
            get
            {
                return category_idField;
            }
            set
            {
                category_idField = value;
            }
        }

        /// <remarks/>
        public string category_name
        {
            get
            {
                return category_nameField;
            }
            set
            {
                category_nameField = value;
            }
        }

        /// <remarks/>
        public string price_net
        {
            get
            {
                return price_netField;
            }
            set
            {
                price_netField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool price_netSpecified
        {
            // XmlIgnore keeps the flag out of the XML itself, but the serializer still pairs it
            // with price_net through the Specified naming pattern.
            get
            {
                return price_netFieldSpecified;
            }
            set
            {
                price_netFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string price_gross
        {
            get
            {
                return price_grossField;
            }
            set
            {
                price_grossField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool price_grossSpecified
        {
            get
            {
                return price_grossFieldSpecified;
            }
            set
            {
                price_grossFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string vat_value
        {
            get
            {
                return vat_valueField;
            }
            set
            {
                vat_valueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vat_valueSpecified
        {
            get
            {
                return vat_valueFieldSpecified;
            }
            set
            {
                vat_valueFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string vat_percent
        {
            get
            {
                return vat_percentField;
            }
            set
            {
                vat_percentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vat_percentSpecified
        {
            get
            {
                return vat_percentFieldSpecified;
            }
            set
            {
                vat_percentFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int is_available
        {
            get
            {
                return is_availableField;
            }
            set
            {
                is_availableField = value;
            }
        }

        /// <remarks/>
        public string availability_text
        {
            get
            {
                return availability_textField;
            }
            set
            {
                availability_textField = value;
            }
        }

        /// <remarks/>
        public string in_stock
        {
            get
            {
                return in_stockField;
            }
            set
            {
                in_stockField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("image", IsNullable = false)]
        public string[] images
        {
            get
            {
                return imagesField;
            }
            set
            {
                imagesField = value;
            }
        }

        /// <remarks/>
        public rootProductFiles files
        {
            get
            {
                return filesField;
            }
            set
            {
                filesField = value;
            }
        }
    }
}
