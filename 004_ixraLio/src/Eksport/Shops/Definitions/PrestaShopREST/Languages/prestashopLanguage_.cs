/*
 * Holds one PrestaShop language as XmlSerializer reads it from a <language> element, with each
 * child element bound by property name. Only id is numeric, while the flags, codes and date
 * formats stay as the text the service sends, so nothing here parses them and callers interpret
 * them.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Languages {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class prestashopLanguage {

        /// <summary>
        /// An int, so XmlSerializer throws if the id element's text is empty or not a whole number;
        /// a missing element leaves 0.
        /// </summary>
        private int idField;
        
        private string nameField;
        
        /// <summary>
        /// iso_code, locale and language_code are separate strings; the class does not derive one
        /// from another.
        /// </summary>
        private string iso_codeField;
        
        private string localeField;
        
        private string language_codeField;
        
        /// <summary>
        /// Strings rather than bool, so active and is_rtl keep whatever text the element holds, and
        /// any test of their values is left to callers.
        /// </summary>
        private string activeField;
        
        private string is_rtlField;
        
        /// <summary>
        /// Both date formats are kept exactly as given; nothing here converts them into .NET format
        /// patterns.
        /// </summary>
        private string date_format_liteField;
        
        private string date_format_fullField;
        
        /// <remarks/>
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string iso_code {
            get {
                return this.iso_codeField;
            }
            set {
                this.iso_codeField = value;
            }
        }
        
        /// <remarks/>
        public string locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
        
        /// <remarks/>
        public string language_code {
            get {
                return this.language_codeField;
            }
            set {
                this.language_codeField = value;
            }
        }
        
        /// <remarks/>
        public string active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        /// <remarks/>
        public string is_rtl {
            get {
                return this.is_rtlField;
            }
            set {
                this.is_rtlField = value;
            }
        }
        
        /// <remarks/>
        public string date_format_lite {
            get {
                return this.date_format_liteField;
            }
            set {
                this.date_format_liteField = value;
            }
        }
        
        /// <remarks/>
        public string date_format_full {
            get {
                return this.date_format_fullField;
            }
            set {
                this.date_format_fullField = value;
            }
        }
    }
}
