/*
 * Describes an XML product feed for XmlSerializer: a root element carries time and title text and
 * a flat run of item elements, and each item is read into a rootItem. Every member binds to the
 * child element with its own name, so property names, including unusual spellings, must match the
 * feed's tags exactly. Apart from three object-typed members, all values stay raw strings. Images
 * come as eleven separate URL slots and product attributes as one string each, which leaves any
 * splitting or number parsing to the consumer.
 */
namespace ixraLio.objekty.online.MKsystem.DuzyXML
{
    using System.Xml.Serialization;

    /// <summary>
    /// The empty XmlRoot namespace requires &lt;root&gt; without an xmlns; the serializer rejects a
    /// namespaced document.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class root
    {

        /// <summary>
        /// time is plain text and is not parsed as a date, so any format the feed sends is
        /// accepted, as it is for title.
        /// </summary>
        private string timeField;

        private string titleField;

        private rootItem[] itemField;

        public string time
        {
            get
            {
                return this.timeField;
            }
            set
            {
                this.timeField = value;
            }
        }

        public string title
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

        /// <summary>
        /// Items sit directly under root with no wrapper element. A feed with no item elements
        /// leaves this array null rather than empty, so iterating it needs a null check.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public rootItem[] item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }

    /// <summary>
    /// One item element. An element missing from the feed leaves its member null, and the
    /// serializer skips unknown extra elements instead of failing.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class rootItem
    {

        private string nameField;

        private string descriptionField;

        /// <summary>
        /// Typed as object rather than string. Without an xsi:type attribute, XmlSerializer stores
        /// the element's content as an array of XML nodes, so getting plain text means reading the
        /// nodes' inner text.
        /// </summary>
        private object short_descriptionField;

        private string linkField;

        /// <summary>
        /// image_url and image_url_1 to image_url_10 are eleven independent element slots. An item
        /// with three photos fills only some of them and leaves the rest null, and nothing requires
        /// the filled slots to be consecutive.
        /// </summary>
        private string image_urlField;

        private string image_url_1Field;

        private string image_url_2Field;

        private string image_url_3Field;

        private string image_url_4Field;

        private string image_url_5Field;

        private string image_url_6Field;

        private string image_url_7Field;

        private string image_url_8Field;

        private string image_url_9Field;

        private string image_url_10Field;

        /// <summary>
        /// Also object-typed, like short_description and tags, so the product code arrives as XML
        /// nodes, not as a string.
        /// </summary>
        private object skuField;

        /// <summary>
        /// categories is a single string; any separator between several categories stays inside it
        /// and is not split here.
        /// </summary>
        private string categoriesField;

        private object tagsField;

        /// <summary>
        /// Each product_attribute_* value is kept exactly as the feed writes it, units included;
        /// for example, a wymiary value of "10 x 5 cm" stays that text.
        /// </summary>
        private string product_attribute_materialField;

        private string product_attribute_wymiaryField;

        private string product_attribute_powierzchnia_logoField;

        private string product_attribute_znakowanieField;

        private string product_attribute_kolorField;

        private string product_attribute_poj_usbField;

        private string product_attribute_otgField;

        private string product_attribute_typ_zlaczaField;

        private string product_attribute_kompatybilneField;

        private string product_attribute_dostepnoscField;

        private string product_attribute_katalogField;

        private string product_attribute_pojemnosc_bateriiField;

        private string product_attribute_typ_zlacza_usbField;

        private string product_attribute_dodatkowe_funkcjeField;

        private string product_attribute_rozdzielczoscField;

        private string product_attribute_zasiegField;

        /// <summary>
        /// The member is spelled wigheight and binds to an element with exactly that spelling;
        /// changing the spelling would stop it matching the feed.
        /// </summary>
        private string product_attribute_wigheightField;

        private string product_attribute_typeboxField;

        private string product_attribute_objetoscField;

        private string product_attribute_antybakteryjneField;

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

        public object short_description
        {
            get
            {
                return this.short_descriptionField;
            }
            set
            {
                this.short_descriptionField = value;
            }
        }

        /// <summary>
        /// link holds the URL text as given; it is not validated or resolved against any base
        /// address.
        /// </summary>
        public string link
        {
            get
            {
                return this.linkField;
            }
            set
            {
                this.linkField = value;
            }
        }

        /// <summary>
        /// The unnumbered image_url is its own element, separate from image_url_1, and is filled
        /// only from &lt;image_url&gt;.
        /// </summary>
        public string image_url
        {
            get
            {
                return this.image_urlField;
            }
            set
            {
                this.image_urlField = value;
            }
        }

        public string image_url_1
        {
            get
            {
                return this.image_url_1Field;
            }
            set
            {
                this.image_url_1Field = value;
            }
        }

        public string image_url_2
        {
            get
            {
                return this.image_url_2Field;
            }
            set
            {
                this.image_url_2Field = value;
            }
        }

        public string image_url_3
        {
            get
            {
                return this.image_url_3Field;
            }
            set
            {
                this.image_url_3Field = value;
            }
        }

        public string image_url_4
        {
            get
            {
                return this.image_url_4Field;
            }
            set
            {
                this.image_url_4Field = value;
            }
        }

        public string image_url_5
        {
            get
            {
                return this.image_url_5Field;
            }
            set
            {
                this.image_url_5Field = value;
            }
        }

        public string image_url_6
        {
            get
            {
                return this.image_url_6Field;
            }
            set
            {
                this.image_url_6Field = value;
            }
        }

        public string image_url_7
        {
            get
            {
                return this.image_url_7Field;
            }
            set
            {
                this.image_url_7Field = value;
            }
        }

        public string image_url_8
        {
            get
            {
                return this.image_url_8Field;
            }
            set
            {
                this.image_url_8Field = value;
            }
        }

        public string image_url_9
        {
            get
            {
                return this.image_url_9Field;
            }
            set
            {
                this.image_url_9Field = value;
            }
        }

        public string image_url_10
        {
            get
            {
                return this.image_url_10Field;
            }
            set
            {
                this.image_url_10Field = value;
            }
        }

        public object sku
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

        public string categories
        {
            get
            {
                return this.categoriesField;
            }
            set
            {
                this.categoriesField = value;
            }
        }

        public object tags
        {
            get
            {
                return this.tagsField;
            }
            set
            {
                this.tagsField = value;
            }
        }

        public string product_attribute_material
        {
            get
            {
                return this.product_attribute_materialField;
            }
            set
            {
                this.product_attribute_materialField = value;
            }
        }

        public string product_attribute_wymiary
        {
            get
            {
                return this.product_attribute_wymiaryField;
            }
            set
            {
                this.product_attribute_wymiaryField = value;
            }
        }

        public string product_attribute_powierzchnia_logo
        {
            get
            {
                return this.product_attribute_powierzchnia_logoField;
            }
            set
            {
                this.product_attribute_powierzchnia_logoField = value;
            }
        }

        public string product_attribute_znakowanie
        {
            get
            {
                return this.product_attribute_znakowanieField;
            }
            set
            {
                this.product_attribute_znakowanieField = value;
            }
        }

        public string product_attribute_kolor
        {
            get
            {
                return this.product_attribute_kolorField;
            }
            set
            {
                this.product_attribute_kolorField = value;
            }
        }

        public string product_attribute_poj_usb
        {
            get
            {
                return this.product_attribute_poj_usbField;
            }
            set
            {
                this.product_attribute_poj_usbField = value;
            }
        }

        public string product_attribute_otg
        {
            get
            {
                return this.product_attribute_otgField;
            }
            set
            {
                this.product_attribute_otgField = value;
            }
        }

        public string product_attribute_typ_zlacza
        {
            get
            {
                return this.product_attribute_typ_zlaczaField;
            }
            set
            {
                this.product_attribute_typ_zlaczaField = value;
            }
        }

        public string product_attribute_kompatybilne
        {
            get
            {
                return this.product_attribute_kompatybilneField;
            }
            set
            {
                this.product_attribute_kompatybilneField = value;
            }
        }

        /// <summary>
        /// Availability is kept as text, so a number and a word are both stored without conversion.
        /// </summary>
        public string product_attribute_dostepnosc
        {
            get
            {
                return this.product_attribute_dostepnoscField;
            }
            set
            {
                this.product_attribute_dostepnoscField = value;
            }
        }

        public string product_attribute_katalog
        {
            get
            {
                return this.product_attribute_katalogField;
            }
            set
            {
                this.product_attribute_katalogField = value;
            }
        }

        public string product_attribute_pojemnosc_baterii
        {
            get
            {
                return this.product_attribute_pojemnosc_bateriiField;
            }
            set
            {
                this.product_attribute_pojemnosc_bateriiField = value;
            }
        }

        public string product_attribute_typ_zlacza_usb
        {
            get
            {
                return this.product_attribute_typ_zlacza_usbField;
            }
            set
            {
                this.product_attribute_typ_zlacza_usbField = value;
            }
        }

        public string product_attribute_dodatkowe_funkcje
        {
            get
            {
                return this.product_attribute_dodatkowe_funkcjeField;
            }
            set
            {
                this.product_attribute_dodatkowe_funkcjeField = value;
            }
        }

        public string product_attribute_rozdzielczosc
        {
            get
            {
                return this.product_attribute_rozdzielczoscField;
            }
            set
            {
                this.product_attribute_rozdzielczoscField = value;
            }
        }

        public string product_attribute_zasieg
        {
            get
            {
                return this.product_attribute_zasiegField;
            }
            set
            {
                this.product_attribute_zasiegField = value;
            }
        }

        public string product_attribute_wigheight
        {
            get
            {
                return this.product_attribute_wigheightField;
            }
            set
            {
                this.product_attribute_wigheightField = value;
            }
        }

        public string product_attribute_typebox
        {
            get
            {
                return this.product_attribute_typeboxField;
            }
            set
            {
                this.product_attribute_typeboxField = value;
            }
        }

        public string product_attribute_objetosc
        {
            get
            {
                return this.product_attribute_objetoscField;
            }
            set
            {
                this.product_attribute_objetoscField = value;
            }
        }

        public string product_attribute_antybakteryjne
        {
            get
            {
                return this.product_attribute_antybakteryjneField;
            }
            set
            {
                this.product_attribute_antybakteryjneField = value;
            }
        }
    }
}
