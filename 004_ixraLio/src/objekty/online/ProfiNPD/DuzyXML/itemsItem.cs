/*
 * Defines the classes XmlSerializer fills when the product XML is read. There is one itemsItem per
 * product, holding text fields plus a nested gallery object and files object. Every value is kept
 * as the raw element text, including prices, tax, stock and discounts, so no number parsing
 * happens here and callers must parse and validate these values. The gallery class uses a choice
 * identifier so a varying set of numbered image elements lands in one array. That array is paired
 * index by index with a second array recording each element's name. The files class has one string
 * per known element name, and the serializer skips any element name it does not know.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ProfiNPD.DuzyXML
{
    /// <summary>
    /// AnonymousType = true maps this class to an unnamed type nested inside its parent element
    /// rather than a top-level named type. Serializable marks it for runtime serialization.
    /// DesignerCategory("code") makes Visual Studio open the file as code instead of in a designer.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class itemsItem
    {

        /// <summary>
        /// The backing fields are private and carry no attributes. XmlSerializer ignores private
        /// fields and works only through the public properties, so renaming a field is harmless,
        /// but renaming a property changes which element name is expected.
        /// </summary>
        private string idField;

        private string referenceField;

        private string gtinField;

        private string nameField;

        private string short_descriptionField;

        private string descriptionField;

        private string attributesField;

        private string warrantyField;

        private string priceField;

        private string taxed_priceField;

        private string taxField;

        private string stockField;

        private string urlField;

        private string manufacturerField;

        private string unitField;

        private string discountField;

        private string discount_priceField;

        private string taxed_discount_priceField;

        private string thumbnailField;

        private itemsItemGallery galleryField;

        private itemsItemFiles filesField;

        private string category_treeField;

        /// <summary>
        /// With no XmlElement attribute, each public property maps to a child element with exactly
        /// the same, case-sensitive name. An absent element leaves the property null, while an
        /// empty element such as &lt;id/&gt; gives an empty string. Callers must tell these two
        /// cases apart.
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
        /// reference is independent of id. Both are free text, and nothing here enforces uniqueness
        /// or format, so duplicate or blank identifiers pass through unchanged.
        /// </summary>
        public string reference
        {
            get
            {
                return this.referenceField;
            }
            set
            {
                this.referenceField = value;
            }
        }

        /// <summary>
        /// Held as text rather than a number, so a leading zero in a code such as 0590... survives
        /// reading. No length or check-digit validation happens here.
        /// </summary>
        public string gtin
        {
            get
            {
                return this.gtinField;
            }
            set
            {
                this.gtinField = value;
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
        /// The short and long descriptions come back with XML entities decoded, so
        /// &amp;lt;b&amp;gt; in the file becomes the literal text &lt;b&gt;. Anything that renders
        /// these strings as markup receives whatever the element contained.
        /// </summary>
        public string short_description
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
        /// Despite its name, this is an ordinary child element read as a single string, not a set
        /// of XML attributes. Any structure inside its text is left for the caller to split.
        /// </summary>
        public string attributes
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

        /// <summary>
        /// Held as text, so a value such as 24 carries no unit or type here. Interpreting it is
        /// left to the consumer.
        /// </summary>
        public string warranty
        {
            get
            {
                return this.warrantyField;
            }
            set
            {
                this.warrantyField = value;
            }
        }

        /// <summary>
        /// price, taxed_price and tax are independent strings. Nothing recomputes or cross-checks
        /// them, so an item whose price plus tax differs from taxed_price is accepted as is.
        /// Parsing must match the file's decimal separator: "12,50" parses as 12.50 under a Polish
        /// culture but fails or misreads under the invariant culture.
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

        public string taxed_price
        {
            get
            {
                return this.taxed_priceField;
            }
            set
            {
                this.taxed_priceField = value;
            }
        }

        /// <summary>
        /// No percent sign or unit is stripped. The property returns exactly the element text,
        /// whether that is "23" or "23%".
        /// </summary>
        public string tax
        {
            get
            {
                return this.taxField;
            }
            set
            {
                this.taxField = value;
            }
        }

        /// <summary>
        /// Because stock is text, a non-numeric value does not fail deserialization. Code that
        /// compares stock with zero must parse it first and decide how to treat blank or
        /// unparseable entries.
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
        /// The link is stored verbatim. It is not checked as a well-formed URI, and relative or
        /// empty values are kept as they are.
        /// </summary>
        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }

        public string manufacturer
        {
            get
            {
                return this.manufacturerField;
            }
            set
            {
                this.manufacturerField = value;
            }
        }

        public string unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
            }
        }

        /// <summary>
        /// discount, discount_price and taxed_discount_price stay null when their elements are
        /// absent. A caller checking for a discount should test for null and for an empty string,
        /// since an empty element yields "".
        /// </summary>
        public string discount
        {
            get
            {
                return this.discountField;
            }
            set
            {
                this.discountField = value;
            }
        }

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
        /// Like the other prices, this is not derived from discount_price and tax. The file's value
        /// is taken as given.
        /// </summary>
        public string taxed_discount_price
        {
            get
            {
                return this.taxed_discount_priceField;
            }
            set
            {
                this.taxed_discount_priceField = value;
            }
        }

        public string thumbnail
        {
            get
            {
                return this.thumbnailField;
            }
            set
            {
                this.thumbnailField = value;
            }
        }

        /// <summary>
        /// The serializer creates this object only when a gallery element is present; otherwise it
        /// stays null. Code reading gallery.Items therefore needs a null check on gallery, and
        /// should treat a null Items array as no images.
        /// </summary>
        public itemsItemGallery gallery
        {
            get
            {
                return this.galleryField;
            }
            set
            {
                this.galleryField = value;
            }
        }

        /// <summary>
        /// The same rule applies as for gallery: files is null unless the element exists. When it
        /// exists, each document property inside is null unless its own element appears.
        /// </summary>
        public itemsItemFiles files
        {
            get
            {
                return this.filesField;
            }
            set
            {
                this.filesField = value;
            }
        }

        /// <summary>
        /// The category path arrives as one string. Any separator between levels is part of the
        /// text and has to be split by the caller.
        /// </summary>
        public string category_tree
        {
            get
            {
                return this.category_treeField;
            }
            set
            {
                this.category_treeField = value;
            }
        }
    }

    /// <summary>
    /// Holds values listed as numbered sibling elements id_0 to id_15. Because those names differ,
    /// a choice identifier collects them all into Items in document order. At the same index,
    /// ItemsElementName records which name each value had.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class itemsItemGallery
    {

        /// <summary>
        /// Parallel to itemsElementNameField: index i in both arrays describes the same element. If
        /// the file lists id_2 before id_1, then Items[0] comes from id_2 and ItemsElementName[0]
        /// records that name.
        /// </summary>
        private string[] itemsField;

        private ItemsChoiceType[] itemsElementNameField;

        /// <summary>
        /// Each XmlElement attribute accepts one name. An element id_16 or higher matches none of
        /// them and is skipped during reading, so any extra numbered values are lost. The
        /// attributes are listed in text order (id_10 before id_2), which affects only the
        /// declaration, not the array order. When writing, Items and ItemsElementName must have
        /// equal lengths, because the ItemsChoiceType value at each index chooses the element name
        /// for the string at that index.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("id_0", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("id_1", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("id_10", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("id_11", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("id_12", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("id_13", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("id_14", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("id_15", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("id_2", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("id_3", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("id_4", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("id_5", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("id_6", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("id_7", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("id_8", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("id_9", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps this array from being read or written as an element of its own. During
        /// reading the serializer fills it from the names it matched for Items, one ItemsChoiceType
        /// entry per string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
            }
        }
    }

    /// <summary>
    /// Only XmlType is applied here. The Serializable and DesignerCategory markers on the two
    /// classes above are absent, which has no effect on XmlSerializer.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class itemsItemFiles
    {

        /// <summary>
        /// Each backing string holds the text of one element whose name the class knows. The text
        /// is not checked or split further.
        /// </summary>
        private string certyfikat_ce_plField;

        private string certyfikat_ce_pp24_plField;

        private string certyfikat_ce_pp24v_1u_utp5e_plField;

        private string certyfikat_ce_s8145_b_plField;

        private string certyfikat_ce_s8145dp_b_plField;

        private string certyfikat_ce_sq6142_plField;

        private string certyfikat_ce_sq6142dp_plField;

        private string certyfikat_ce_sq6627_plField;

        private string certyfikat_ce_sq6627dp_plField;

        private string certyfikat_ce_sq6632_plField;

        private string certyfikat_ce_sq6632dp_plField;

        private string certyfikat_ce_sq6642_plField;

        private string certyfikat_ce_sq6642dp_plField;

        private string certyfikat_ce_sq6827_plField;

        private string certyfikat_ce_sq6827dp_plField;

        private string certyfikat_ce_sq6832_plField;

        private string certyfikat_ce_sq6832dp_plField;

        private string certyfikat_ce_sq6837_plField;

        private string certyfikat_ce_sq6837dp_plField;

        private string certyfikat_ce_sq6842_plField;

        private string certyfikat_ce_sq6842dp_plField;

        private string certyfikat_ce_sq8142_plField;

        private string certyfikat_ce_sq8142dp_plField;

        private string certyfikat_ce_sq8842_plField;

        private string certyfikat_ce_sq8842dp_plField;

        private string certyfikat_ce_ups1000_rt_on_1s_2iec_plField;

        private string certyfikat_ce_ups1000_rt_on_6iec_plField;

        private string certyfikat_ce_ups1000_rt_on_plField;

        private string certyfikat_ce_ups2000_rt_on_1s_2iec_long_plField;

        private string certyfikat_ce_ups2000_rt_on_1s_2iec_plField;

        private string certyfikat_ce_ups2000_rt_on_long_plField;

        private string certyfikat_ce_ups2000_rt_on_plField;

        private string certyfikat_ce_ups2000_t_on_2s_3iec_plField;

        private string certyfikat_ce_ups2000_t_on_plField;

        private string certyfikat_ce_ups3000_rt_on_1s_2iec_plField;

        private string certyfikat_ce_ups3000_rt_on_6iec_plField;

        private string certyfikat_ce_ups3000_rt_on_plField;

        private string certyfikat_ce_ups3000_t_on_2s_3iec_plField;

        private string certyfikat_ce_ups3000_t_on_plField;

        private string certyfikat_tuv_enField;

        private string deklaracja_zgodnosci_kasety_plField;

        private string instrukcja_instalatora_plField;

        private string instrukcja_obslugiField;

        private string instrukcja_obslugi_enField;

        private string instrukcja_obslugi_plField;

        private string instrukcja_zlozeniaField;

        private string karta_katalogowaField;

        private string karta_katalogowa_enField;

        private string karta_katalogowa_plField;

        private string oprogramowanie_istars_v2Field;

        private string upsmart_1_5_linux_32_bitField;

        private string upsmart_1_5_linux_64_bitField;

        private string upsmart_1_8_4_pl_windows_32_bitField;

        private string upsmart_instrukcja_obslugi_plField;

        /// <summary>
        /// Each property here maps to a child element of files with exactly the same name. An
        /// element name with no matching property is ignored, so supporting a new name requires a
        /// new property.
        /// </summary>
        public string certyfikat_ce_pl
        {
            get
            {
                return this.certyfikat_ce_plField;
            }
            set
            {
                this.certyfikat_ce_plField = value;
            }
        }

        public string certyfikat_ce_pp24_pl
        {
            get
            {
                return this.certyfikat_ce_pp24_plField;
            }
            set
            {
                this.certyfikat_ce_pp24_plField = value;
            }
        }

        public string certyfikat_ce_pp24v_1u_utp5e_pl
        {
            get
            {
                return this.certyfikat_ce_pp24v_1u_utp5e_plField;
            }
            set
            {
                this.certyfikat_ce_pp24v_1u_utp5e_plField = value;
            }
        }

        public string certyfikat_ce_s8145_b_pl
        {
            get
            {
                return this.certyfikat_ce_s8145_b_plField;
            }
            set
            {
                this.certyfikat_ce_s8145_b_plField = value;
            }
        }

        public string certyfikat_ce_s8145dp_b_pl
        {
            get
            {
                return this.certyfikat_ce_s8145dp_b_plField;
            }
            set
            {
                this.certyfikat_ce_s8145dp_b_plField = value;
            }
        }

        /// <summary>
        /// The sq-numbered properties come in pairs, with and without dp in the name. They are
        /// separate elements and nothing links a pair, so either one can be present or null on its
        /// own.
        /// </summary>
        public string certyfikat_ce_sq6142_pl
        {
            get
            {
                return this.certyfikat_ce_sq6142_plField;
            }
            set
            {
                this.certyfikat_ce_sq6142_plField = value;
            }
        }

        public string certyfikat_ce_sq6142dp_pl
        {
            get
            {
                return this.certyfikat_ce_sq6142dp_plField;
            }
            set
            {
                this.certyfikat_ce_sq6142dp_plField = value;
            }
        }

        public string certyfikat_ce_sq6627_pl
        {
            get
            {
                return this.certyfikat_ce_sq6627_plField;
            }
            set
            {
                this.certyfikat_ce_sq6627_plField = value;
            }
        }

        public string certyfikat_ce_sq6627dp_pl
        {
            get
            {
                return this.certyfikat_ce_sq6627dp_plField;
            }
            set
            {
                this.certyfikat_ce_sq6627dp_plField = value;
            }
        }

        public string certyfikat_ce_sq6632_pl
        {
            get
            {
                return this.certyfikat_ce_sq6632_plField;
            }
            set
            {
                this.certyfikat_ce_sq6632_plField = value;
            }
        }

        public string certyfikat_ce_sq6632dp_pl
        {
            get
            {
                return this.certyfikat_ce_sq6632dp_plField;
            }
            set
            {
                this.certyfikat_ce_sq6632dp_plField = value;
            }
        }

        public string certyfikat_ce_sq6642_pl
        {
            get
            {
                return this.certyfikat_ce_sq6642_plField;
            }
            set
            {
                this.certyfikat_ce_sq6642_plField = value;
            }
        }

        public string certyfikat_ce_sq6642dp_pl
        {
            get
            {
                return this.certyfikat_ce_sq6642dp_plField;
            }
            set
            {
                this.certyfikat_ce_sq6642dp_plField = value;
            }
        }

        /// <summary>
        /// Adding or removing a property here changes only which elements are captured. No other
        /// code in this class depends on how many there are.
        /// </summary>
        public string certyfikat_ce_sq6827_pl
        {
            get
            {
                return this.certyfikat_ce_sq6827_plField;
            }
            set
            {
                this.certyfikat_ce_sq6827_plField = value;
            }
        }

        public string certyfikat_ce_sq6827dp_pl
        {
            get
            {
                return this.certyfikat_ce_sq6827dp_plField;
            }
            set
            {
                this.certyfikat_ce_sq6827dp_plField = value;
            }
        }

        public string certyfikat_ce_sq6832_pl
        {
            get
            {
                return this.certyfikat_ce_sq6832_plField;
            }
            set
            {
                this.certyfikat_ce_sq6832_plField = value;
            }
        }

        public string certyfikat_ce_sq6832dp_pl
        {
            get
            {
                return this.certyfikat_ce_sq6832dp_plField;
            }
            set
            {
                this.certyfikat_ce_sq6832dp_plField = value;
            }
        }

        public string certyfikat_ce_sq6837_pl
        {
            get
            {
                return this.certyfikat_ce_sq6837_plField;
            }
            set
            {
                this.certyfikat_ce_sq6837_plField = value;
            }
        }

        public string certyfikat_ce_sq6837dp_pl
        {
            get
            {
                return this.certyfikat_ce_sq6837dp_plField;
            }
            set
            {
                this.certyfikat_ce_sq6837dp_plField = value;
            }
        }

        public string certyfikat_ce_sq6842_pl
        {
            get
            {
                return this.certyfikat_ce_sq6842_plField;
            }
            set
            {
                this.certyfikat_ce_sq6842_plField = value;
            }
        }

        public string certyfikat_ce_sq6842dp_pl
        {
            get
            {
                return this.certyfikat_ce_sq6842dp_plField;
            }
            set
            {
                this.certyfikat_ce_sq6842dp_plField = value;
            }
        }

        public string certyfikat_ce_sq8142_pl
        {
            get
            {
                return this.certyfikat_ce_sq8142_plField;
            }
            set
            {
                this.certyfikat_ce_sq8142_plField = value;
            }
        }

        public string certyfikat_ce_sq8142dp_pl
        {
            get
            {
                return this.certyfikat_ce_sq8142dp_plField;
            }
            set
            {
                this.certyfikat_ce_sq8142dp_plField = value;
            }
        }

        public string certyfikat_ce_sq8842_pl
        {
            get
            {
                return this.certyfikat_ce_sq8842_plField;
            }
            set
            {
                this.certyfikat_ce_sq8842_plField = value;
            }
        }

        public string certyfikat_ce_sq8842dp_pl
        {
            get
            {
                return this.certyfikat_ce_sq8842dp_plField;
            }
            set
            {
                this.certyfikat_ce_sq8842dp_plField = value;
            }
        }

        /// <summary>
        /// Names such as certyfikat_ce_ups1000_rt_on_1s_2iec_pl are matched character by character.
        /// If the file spells one differently, for example with a hyphen, the property stays null
        /// rather than failing.
        /// </summary>
        public string certyfikat_ce_ups1000_rt_on_1s_2iec_pl
        {
            get
            {
                return this.certyfikat_ce_ups1000_rt_on_1s_2iec_plField;
            }
            set
            {
                this.certyfikat_ce_ups1000_rt_on_1s_2iec_plField = value;
            }
        }

        public string certyfikat_ce_ups1000_rt_on_6iec_pl
        {
            get
            {
                return this.certyfikat_ce_ups1000_rt_on_6iec_plField;
            }
            set
            {
                this.certyfikat_ce_ups1000_rt_on_6iec_plField = value;
            }
        }

        public string certyfikat_ce_ups1000_rt_on_pl
        {
            get
            {
                return this.certyfikat_ce_ups1000_rt_on_plField;
            }
            set
            {
                this.certyfikat_ce_ups1000_rt_on_plField = value;
            }
        }

        public string certyfikat_ce_ups2000_rt_on_1s_2iec_long_pl
        {
            get
            {
                return this.certyfikat_ce_ups2000_rt_on_1s_2iec_long_plField;
            }
            set
            {
                this.certyfikat_ce_ups2000_rt_on_1s_2iec_long_plField = value;
            }
        }

        public string certyfikat_ce_ups2000_rt_on_1s_2iec_pl
        {
            get
            {
                return this.certyfikat_ce_ups2000_rt_on_1s_2iec_plField;
            }
            set
            {
                this.certyfikat_ce_ups2000_rt_on_1s_2iec_plField = value;
            }
        }

        public string certyfikat_ce_ups2000_rt_on_long_pl
        {
            get
            {
                return this.certyfikat_ce_ups2000_rt_on_long_plField;
            }
            set
            {
                this.certyfikat_ce_ups2000_rt_on_long_plField = value;
            }
        }

        public string certyfikat_ce_ups2000_rt_on_pl
        {
            get
            {
                return this.certyfikat_ce_ups2000_rt_on_plField;
            }
            set
            {
                this.certyfikat_ce_ups2000_rt_on_plField = value;
            }
        }

        public string certyfikat_ce_ups2000_t_on_2s_3iec_pl
        {
            get
            {
                return this.certyfikat_ce_ups2000_t_on_2s_3iec_plField;
            }
            set
            {
                this.certyfikat_ce_ups2000_t_on_2s_3iec_plField = value;
            }
        }

        public string certyfikat_ce_ups2000_t_on_pl
        {
            get
            {
                return this.certyfikat_ce_ups2000_t_on_plField;
            }
            set
            {
                this.certyfikat_ce_ups2000_t_on_plField = value;
            }
        }

        /// <summary>
        /// These entries are parallel to the ups1000 and ups2000 groups above but are distinct
        /// elements. Values are never copied between groups.
        /// </summary>
        public string certyfikat_ce_ups3000_rt_on_1s_2iec_pl
        {
            get
            {
                return this.certyfikat_ce_ups3000_rt_on_1s_2iec_plField;
            }
            set
            {
                this.certyfikat_ce_ups3000_rt_on_1s_2iec_plField = value;
            }
        }

        public string certyfikat_ce_ups3000_rt_on_6iec_pl
        {
            get
            {
                return this.certyfikat_ce_ups3000_rt_on_6iec_plField;
            }
            set
            {
                this.certyfikat_ce_ups3000_rt_on_6iec_plField = value;
            }
        }

        public string certyfikat_ce_ups3000_rt_on_pl
        {
            get
            {
                return this.certyfikat_ce_ups3000_rt_on_plField;
            }
            set
            {
                this.certyfikat_ce_ups3000_rt_on_plField = value;
            }
        }

        public string certyfikat_ce_ups3000_t_on_2s_3iec_pl
        {
            get
            {
                return this.certyfikat_ce_ups3000_t_on_2s_3iec_plField;
            }
            set
            {
                this.certyfikat_ce_ups3000_t_on_2s_3iec_plField = value;
            }
        }

        public string certyfikat_ce_ups3000_t_on_pl
        {
            get
            {
                return this.certyfikat_ce_ups3000_t_on_plField;
            }
            set
            {
                this.certyfikat_ce_ups3000_t_on_plField = value;
            }
        }

        /// <summary>
        /// Some names end in _en or _pl and some have no ending at all. Each is a separate element,
        /// and no fallback from one to another exists here.
        /// </summary>
        public string certyfikat_tuv_en
        {
            get
            {
                return this.certyfikat_tuv_enField;
            }
            set
            {
                this.certyfikat_tuv_enField = value;
            }
        }

        public string deklaracja_zgodnosci_kasety_pl
        {
            get
            {
                return this.deklaracja_zgodnosci_kasety_plField;
            }
            set
            {
                this.deklaracja_zgodnosci_kasety_plField = value;
            }
        }

        public string instrukcja_instalatora_pl
        {
            get
            {
                return this.instrukcja_instalatora_plField;
            }
            set
            {
                this.instrukcja_instalatora_plField = value;
            }
        }

        /// <summary>
        /// instrukcja_obslugi, instrukcja_obslugi_en and instrukcja_obslugi_pl are three
        /// independent strings. A caller wanting any one of them must check each for null itself.
        /// </summary>
        public string instrukcja_obslugi
        {
            get
            {
                return this.instrukcja_obslugiField;
            }
            set
            {
                this.instrukcja_obslugiField = value;
            }
        }

        public string instrukcja_obslugi_en
        {
            get
            {
                return this.instrukcja_obslugi_enField;
            }
            set
            {
                this.instrukcja_obslugi_enField = value;
            }
        }

        public string instrukcja_obslugi_pl
        {
            get
            {
                return this.instrukcja_obslugi_plField;
            }
            set
            {
                this.instrukcja_obslugi_plField = value;
            }
        }

        public string instrukcja_zlozenia
        {
            get
            {
                return this.instrukcja_zlozeniaField;
            }
            set
            {
                this.instrukcja_zlozeniaField = value;
            }
        }

        /// <summary>
        /// The same independence holds for the three karta_katalogowa properties. Whichever element
        /// appears in the file is the only one set.
        /// </summary>
        public string karta_katalogowa
        {
            get
            {
                return this.karta_katalogowaField;
            }
            set
            {
                this.karta_katalogowaField = value;
            }
        }

        public string karta_katalogowa_en
        {
            get
            {
                return this.karta_katalogowa_enField;
            }
            set
            {
                this.karta_katalogowa_enField = value;
            }
        }

        public string karta_katalogowa_pl
        {
            get
            {
                return this.karta_katalogowa_plField;
            }
            set
            {
                this.karta_katalogowa_plField = value;
            }
        }

        public string oprogramowanie_istars_v2
        {
            get
            {
                return this.oprogramowanie_istars_v2Field;
            }
            set
            {
                this.oprogramowanie_istars_v2Field = value;
            }
        }

        /// <summary>
        /// The property name is the only link to the element. If the file renames an entry, this
        /// property must be renamed to match, or be given an XmlElement attribute carrying the new
        /// name.
        /// </summary>
        public string upsmart_1_5_linux_32_bit
        {
            get
            {
                return this.upsmart_1_5_linux_32_bitField;
            }
            set
            {
                this.upsmart_1_5_linux_32_bitField = value;
            }
        }

        public string upsmart_1_5_linux_64_bit
        {
            get
            {
                return this.upsmart_1_5_linux_64_bitField;
            }
            set
            {
                this.upsmart_1_5_linux_64_bitField = value;
            }
        }

        public string upsmart_1_8_4_pl_windows_32_bit
        {
            get
            {
                return this.upsmart_1_8_4_pl_windows_32_bitField;
            }
            set
            {
                this.upsmart_1_8_4_pl_windows_32_bitField = value;
            }
        }

        /// <summary>
        /// This is the last known element name. Anything after it in files that matches no property
        /// is dropped during reading.
        /// </summary>
        public string upsmart_instrukcja_obslugi_pl
        {
            get
            {
                return this.upsmart_instrukcja_obslugi_plField;
            }
            set
            {
                this.upsmart_instrukcja_obslugi_plField = value;
            }
        }
    }


}
