/*
 * Maps one product entry of an XML feed for XmlSerializer, keeping every value as a string. The
 * values are identifiers, name, stock and price text, descriptions, a link, category names, four
 * measures, eleven FEATURE_ properties and twenty-one numbered image slots. No property carries an
 * XML attribute, so each element name must match its property name exactly, including the Polish
 * letters in the FEATURE_ names. Nothing is parsed as a number at read time, so malformed numeric
 * text never stops deserialization; callers that need numbers must convert the strings themselves.
 */
using System;

namespace ixraLio.objekty.online.DekoracjaDomu.XML
{
    /// <summary>
    /// Anonymous schema type bound under whatever element its owner names; despite sharing the name
    /// productsProduct with the Decoking class, it is a separate type in its own namespace.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProduct
    {

        /// <summary>
        /// The backing fields are all strings with no initializers, so any element missing from an
        /// entry leaves its property null rather than empty.
        /// </summary>
        private string referenceField;

        private string id_productField;

        /// <summary>
        /// ean13 as a string keeps a leading zero, so a 13-digit code starting with 0 keeps all 13
        /// characters.
        /// </summary>
        private string ean13Field;

        private string nameField;

        /// <summary>
        /// quantity and final_price_with_tax are plain text, so nothing is checked while reading; a
        /// value like abc reads fine and only fails when a caller converts it.
        /// </summary>
        private string quantityField;

        /// <summary>
        /// Converting final_price_with_tax needs an explicit culture: decimal.Parse of 12,50 with
        /// the invariant culture treats the comma as a group separator and yields 1250, not 12.5.
        /// </summary>
        private string final_price_with_taxField;

        private string description_shortField;

        private string descriptionField;

        /// <summary>
        /// product_link is kept verbatim; nothing here checks its form.
        /// </summary>
        private string product_linkField;

        /// <summary>
        /// categories_names is one string for all categories; any separator inside stays unsplit.
        /// </summary>
        private string categories_namesField;

        /// <summary>
        /// The four measures are strings with no unit field, so any unit written in the text stays
        /// part of the value.
        /// </summary>
        private string widthField;

        private string depthField;

        private string heightField;

        private string weightField;

        /// <summary>
        /// The FEATURE_ fields follow the feed's element names exactly, Polish letters included;
        /// each backing field lowers only the first letter of the property name.
        /// </summary>
        private string fEATURE_WysokośćField;

        private string fEATURE_SzerokośćField;

        private string fEATURE_StyleField;

        private string fEATURE_ŚrednicaField;

        private string fEATURE_TagiField;

        private string fEATURE_KoloryField;

        private string fEATURE_MateriałyField;

        private string fEATURE_Czas_realizacjiField;

        private string fEATURE_GłębokośćField;

        private string fEATURE_ZasilanieField;

        private string fEATURE_PojemnośćField;

        /// <summary>
        /// Twenty-one separate image slots, one per numbered element, instead of a list; a product
        /// with fewer images leaves the higher slots null.
        /// </summary>
        private string images_1Field;

        private string images_2Field;

        private string images_3Field;

        private string images_4Field;

        private string images_5Field;

        private string images_6Field;

        private string images_7Field;

        private string images_8Field;

        private string images_9Field;

        private string images_10Field;

        private string images_11Field;

        private string images_12Field;

        private string images_13Field;

        private string images_14Field;

        private string images_15Field;

        private string images_16Field;

        private string images_17Field;

        private string images_18Field;

        private string images_19Field;

        private string images_20Field;

        private string images_21Field;

        /// <summary>
        /// reference binds to an element named reference; identifiers stay text, so letters or
        /// leading zeros pass through unchanged.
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
        /// id_product is also text, so comparing it with a number needs a conversion by the caller.
        /// </summary>
        public string id_product
        {
            get
            {
                return this.id_productField;
            }
            set
            {
                this.id_productField = value;
            }
        }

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
        /// name holds the element text; entities are decoded by the XML reader, so &amp;amp;
        /// arrives as &amp;.
        /// </summary>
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
        /// Empty text reads as an empty string, while a missing quantity element reads as null, so
        /// callers may need to handle both.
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

        public string final_price_with_tax
        {
            get
            {
                return this.final_price_with_taxField;
            }
            set
            {
                this.final_price_with_taxField = value;
            }
        }

        /// <summary>
        /// description_short and description each take the whole text of their element as one
        /// string.
        /// </summary>
        public string description_short
        {
            get
            {
                return this.description_shortField;
            }
            set
            {
                this.description_shortField = value;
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

        public string product_link
        {
            get
            {
                return this.product_linkField;
            }
            set
            {
                this.product_linkField = value;
            }
        }

        public string categories_names
        {
            get
            {
                return this.categories_namesField;
            }
            set
            {
                this.categories_namesField = value;
            }
        }

        /// <summary>
        /// width, depth, height and weight are matched by these lowercase names; an element named
        /// Width would not bind.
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

        /// <summary>
        /// weight text may use either decimal separator, so converting it has the same culture
        /// concern as the price.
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

        /// <summary>
        /// The element name must be FEATURE_Wysokość with ś and ć exactly; an ASCII spelling such
        /// as FEATURE_Wysokosc has no property and is skipped, leaving this null.
        /// </summary>
        public string FEATURE_Wysokość
        {
            get
            {
                return this.fEATURE_WysokośćField;
            }
            set
            {
                this.fEATURE_WysokośćField = value;
            }
        }

        public string FEATURE_Szerokość
        {
            get
            {
                return this.fEATURE_SzerokośćField;
            }
            set
            {
                this.fEATURE_SzerokośćField = value;
            }
        }

        public string FEATURE_Style
        {
            get
            {
                return this.fEATURE_StyleField;
            }
            set
            {
                this.fEATURE_StyleField = value;
            }
        }

        /// <summary>
        /// FEATURE_Średnica starts with an uppercase Ś after the underscore, and case matters in
        /// XML names.
        /// </summary>
        public string FEATURE_Średnica
        {
            get
            {
                return this.fEATURE_ŚrednicaField;
            }
            set
            {
                this.fEATURE_ŚrednicaField = value;
            }
        }

        /// <summary>
        /// Tags and colours arrive as single strings; any list inside them is not split here.
        /// </summary>
        public string FEATURE_Tagi
        {
            get
            {
                return this.fEATURE_TagiField;
            }
            set
            {
                this.fEATURE_TagiField = value;
            }
        }

        public string FEATURE_Kolory
        {
            get
            {
                return this.fEATURE_KoloryField;
            }
            set
            {
                this.fEATURE_KoloryField = value;
            }
        }

        /// <summary>
        /// Materiały contains ł, which must match exactly.
        /// </summary>
        public string FEATURE_Materiały
        {
            get
            {
                return this.fEATURE_MateriałyField;
            }
            set
            {
                this.fEATURE_MateriałyField = value;
            }
        }

        /// <summary>
        /// Czas_realizacji keeps its underscore as part of the element name
        /// FEATURE_Czas_realizacji.
        /// </summary>
        public string FEATURE_Czas_realizacji
        {
            get
            {
                return this.fEATURE_Czas_realizacjiField;
            }
            set
            {
                this.fEATURE_Czas_realizacjiField = value;
            }
        }

        /// <summary>
        /// Głębokość needs ł, ę, ś and ć exactly as written.
        /// </summary>
        public string FEATURE_Głębokość
        {
            get
            {
                return this.fEATURE_GłębokośćField;
            }
            set
            {
                this.fEATURE_GłębokośćField = value;
            }
        }

        public string FEATURE_Zasilanie
        {
            get
            {
                return this.fEATURE_ZasilanieField;
            }
            set
            {
                this.fEATURE_ZasilanieField = value;
            }
        }

        /// <summary>
        /// Pojemność needs ś and ć exactly.
        /// </summary>
        public string FEATURE_Pojemność
        {
            get
            {
                return this.fEATURE_PojemnośćField;
            }
            set
            {
                this.fEATURE_PojemnośćField = value;
            }
        }

        /// <summary>
        /// images_1 through images_21 each bind to their own element; an element such as images_22
        /// has no property and XmlSerializer skips it, so a 22nd image is dropped without an error.
        /// </summary>
        public string images_1
        {
            get
            {
                return this.images_1Field;
            }
            set
            {
                this.images_1Field = value;
            }
        }

        public string images_2
        {
            get
            {
                return this.images_2Field;
            }
            set
            {
                this.images_2Field = value;
            }
        }

        public string images_3
        {
            get
            {
                return this.images_3Field;
            }
            set
            {
                this.images_3Field = value;
            }
        }

        public string images_4
        {
            get
            {
                return this.images_4Field;
            }
            set
            {
                this.images_4Field = value;
            }
        }

        public string images_5
        {
            get
            {
                return this.images_5Field;
            }
            set
            {
                this.images_5Field = value;
            }
        }

        public string images_6
        {
            get
            {
                return this.images_6Field;
            }
            set
            {
                this.images_6Field = value;
            }
        }

        public string images_7
        {
            get
            {
                return this.images_7Field;
            }
            set
            {
                this.images_7Field = value;
            }
        }

        public string images_8
        {
            get
            {
                return this.images_8Field;
            }
            set
            {
                this.images_8Field = value;
            }
        }

        public string images_9
        {
            get
            {
                return this.images_9Field;
            }
            set
            {
                this.images_9Field = value;
            }
        }

        public string images_10
        {
            get
            {
                return this.images_10Field;
            }
            set
            {
                this.images_10Field = value;
            }
        }

        public string images_11
        {
            get
            {
                return this.images_11Field;
            }
            set
            {
                this.images_11Field = value;
            }
        }

        public string images_12
        {
            get
            {
                return this.images_12Field;
            }
            set
            {
                this.images_12Field = value;
            }
        }

        public string images_13
        {
            get
            {
                return this.images_13Field;
            }
            set
            {
                this.images_13Field = value;
            }
        }

        public string images_14
        {
            get
            {
                return this.images_14Field;
            }
            set
            {
                this.images_14Field = value;
            }
        }

        public string images_15
        {
            get
            {
                return this.images_15Field;
            }
            set
            {
                this.images_15Field = value;
            }
        }

        public string images_16
        {
            get
            {
                return this.images_16Field;
            }
            set
            {
                this.images_16Field = value;
            }
        }

        public string images_17
        {
            get
            {
                return this.images_17Field;
            }
            set
            {
                this.images_17Field = value;
            }
        }

        public string images_18
        {
            get
            {
                return this.images_18Field;
            }
            set
            {
                this.images_18Field = value;
            }
        }

        public string images_19
        {
            get
            {
                return this.images_19Field;
            }
            set
            {
                this.images_19Field = value;
            }
        }

        public string images_20
        {
            get
            {
                return this.images_20Field;
            }
            set
            {
                this.images_20Field = value;
            }
        }

        /// <summary>
        /// images_21 stays null unless the entry has an images_21 element, which a caller looping
        /// over the slots must allow for.
        /// </summary>
        public string images_21
        {
            get
            {
                return this.images_21Field;
            }
            set
            {
                this.images_21Field = value;
            }
        }
    }
}
