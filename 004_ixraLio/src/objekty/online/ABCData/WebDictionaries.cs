/*
 * Maps the pieces of a price-list dictionaries XML document for XmlSerializer. DocumentInfo,
 * Header and Dictionary each carry an XmlRoot, so each can be deserialized on its own as a
 * top-level element named after its class. DictionaryEntry appears only inside a Dictionary. A
 * Dictionary is a set of id-to-name entries under one dictionary id, and every type shares one XML
 * namespace that input elements must use.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ABCData
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://gateway.systemb2b.com/schemas/PriceListDictionaries")]
    [XmlRootAttribute(Namespace = "http://gateway.systemb2b.com/schemas/PriceListDictionaries", IsNullable = false)]
    public partial class DocumentInfo
    {
        private string docTypeField;

        /// <summary>
        /// Parsed as xs:decimal with invariant formatting, so 2.5 is read as 2.5m whatever the
        /// machine culture.
        /// </summary>
        private decimal docVersionField;

        /// <remarks/>
        public string DocType
        {
            get
            {
                return this.docTypeField;
            }
            set
            {
                this.docTypeField = value;
            }
        }

        /// <remarks/>
        public decimal DocVersion
        {
            get
            {
                return this.docVersionField;
            }
            set
            {
                this.docVersionField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://gateway.systemb2b.com/schemas/PriceListDictionaries")]
    [XmlRootAttribute(Namespace = "http://gateway.systemb2b.com/schemas/PriceListDictionaries", IsNullable = false)]
    public partial class Header
    {
        /// <summary>
        /// Header holds only a language id, serialized as a LangId child element.
        /// </summary>
        private string langIdField;

        /// <remarks/>
        public string LangId
        {
            get
            {
                return this.langIdField;
            }
            set
            {
                this.langIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://gateway.systemb2b.com/schemas/PriceListDictionaries")]
    [XmlRootAttribute(Namespace = "http://gateway.systemb2b.com/schemas/PriceListDictionaries", IsNullable = false)]
    public partial class Dictionary
    {
        /// <summary>
        /// The XmlElement attribute on the property makes entries repeated Entry elements directly
        /// under Dictionary, with no wrapper element. A reader must therefore look for Entry
        /// children of Dictionary itself.
        /// </summary>
        private DictionaryEntry[] entryField;

        /// <summary>
        /// Written and read as an attribute in the start tag of the Dictionary element, not as a
        /// child element.
        /// </summary>
        private string dictionaryIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Entry")]
        public DictionaryEntry[] Entry
        {
            get
            {
                return this.entryField;
            }
            set
            {
                this.entryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DictionaryId
        {
            get
            {
                return this.dictionaryIdField;
            }
            set
            {
                this.dictionaryIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://gateway.systemb2b.com/schemas/PriceListDictionaries")]
    public partial class DictionaryEntry
    {
        /// <summary>
        /// EntryId and EntryName are both plain strings. Nothing here checks that ids are unique
        /// within a dictionary, so duplicates are kept as they come.
        /// </summary>
        private string entryIdField;

        private string entryNameField;

        /// <remarks/>
        public string EntryId
        {
            get
            {
                return this.entryIdField;
            }
            set
            {
                this.entryIdField = value;
            }
        }

        /// <remarks/>
        public string EntryName
        {
            get
            {
                return this.entryNameField;
            }
            set
            {
                this.entryNameField = value;
            }
        }
    }
}
