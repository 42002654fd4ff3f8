/*
 * Maps the countries XML onto classes that XmlSerializer can fill. The prestashop root holds a
 * countries wrapper, and each country child inside it becomes a prestashopCountry. Each country
 * keeps id as an int and most other values as raw text, with the zone and the per-language names
 * held in their own types. Nothing here parses or checks values: the serializer sets the
 * properties and callers read them.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Countries
{
    [Obfuscation]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class prestashop {
        /// <summary>
        /// Null until the serializer assigns it; it stays null when the XML has no countries
        /// element.
        /// </summary>
        private List<prestashopCountry> countriesField;

        /// <summary>
        /// XmlArrayItem makes this property a wrapper element named countries, with one country
        /// element per list entry, rather than items placed directly under the root.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("country", IsNullable = false)]
        public List<prestashopCountry> countries {
            get {
                return this.countriesField;
            }
            set {
                this.countriesField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class prestashopCountry {
        
        /// <summary>
        /// Parsed as an int, so a missing id element leaves 0 and non-numeric text makes
        /// deserialization fail.
        /// </summary>
        private int idField;
        
        /// <summary>
        /// This element is handed to its own type rather than read as text, so any attributes or
        /// child content of id_zone are mapped there.
        /// </summary>
        private prestashopCountryId_zone id_zoneField;
        
        private string id_currencyField;
        
        private string call_prefixField;
        
        private string iso_codeField;
        
        /// <summary>
        /// Flags such as active, contains_states and need_zip_code are strings, so their text is
        /// kept exactly as sent and any comparison or conversion is up to the caller.
        /// </summary>
        private string activeField;
        
        private string contains_statesField;
        
        private string need_identification_numberField;
        
        private string need_zip_codeField;
        
        /// <summary>
        /// Holds the format as raw text; nothing here checks a zip code against it.
        /// </summary>
        private string zip_code_formatField;
        
        private string display_tax_labelField;

        /// <summary>
        /// An array rather than a List; the serializer builds it from the language children of
        /// name, one entry per language.
        /// </summary>
        private prestashopCountryLanguage[] nameField;

        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public prestashopCountryId_zone id_zone {
            get {
                return this.id_zoneField;
            }
            set {
                this.id_zoneField = value;
            }
        }
        
        public string id_currency {
            get {
                return this.id_currencyField;
            }
            set {
                this.id_currencyField = value;
            }
        }
        
        public string call_prefix {
            get {
                return this.call_prefixField;
            }
            set {
                this.call_prefixField = value;
            }
        }
        
        public string iso_code {
            get {
                return this.iso_codeField;
            }
            set {
                this.iso_codeField = value;
            }
        }
        
        public string active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        public string contains_states {
            get {
                return this.contains_statesField;
            }
            set {
                this.contains_statesField = value;
            }
        }
        
        public string need_identification_number {
            get {
                return this.need_identification_numberField;
            }
            set {
                this.need_identification_numberField = value;
            }
        }
        
        public string need_zip_code {
            get {
                return this.need_zip_codeField;
            }
            set {
                this.need_zip_codeField = value;
            }
        }
        
        public string zip_code_format {
            get {
                return this.zip_code_formatField;
            }
            set {
                this.zip_code_formatField = value;
            }
        }
        
        public string display_tax_label {
            get {
                return this.display_tax_labelField;
            }
            set {
                this.display_tax_labelField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("language", IsNullable=false)]
        public prestashopCountryLanguage[] name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

}
