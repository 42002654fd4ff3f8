/*
 * Holds one option definition record from the SkyShop API as XML: each public property reads and
 * writes a private backing field of the same name plus "Field", with no checks or conversions.
 * XmlSerializer binds elements to the public properties by name, so the property names must match
 * the element names. Integer members are parsed by the serializer, and text members are kept
 * exactly as received.
 */
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition
{
    // UWAGA: Wygenerowany kod może wymagać co najmniej programu .NET Framework 4.0 lub programu .NET Core/Standard 2.0.
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SkyShopAPIOptions
    {

        /// <summary>
        /// Backing fields are private and ignored by XmlSerializer; only the public properties take
        /// part in reading and writing XML.
        /// </summary>
        private int op_idField;

        /// <summary>
        /// Flag-like values are stored as raw strings rather than bool, so callers compare the text
        /// themselves.
        /// </summary>
        private string op_requiredField;

        private string op_searchField;

        private string op_search_joinField;

        private string op_mainsearchField;

        private string op_showinlistField;

        /// <summary>
        /// For int members a missing element leaves 0, while an empty or non-numeric element makes
        /// XmlSerializer throw while reading.
        /// </summary>
        private int op_sizeField;

        private string op_typeField;

        private string op_presentField;

        private int op_img_widthField;

        private string op_name_plField;

        /// <summary>
        /// Plain int with no range check, so any ordering value the XML carries is accepted,
        /// including negatives.
        /// </summary>
        private int op_orderField;

        private string op_name_origField;

        /// <summary>
        /// An empty element deserializes to an empty string, while a missing element leaves null.
        /// </summary>
        private string op_manualField;

        /// <remarks/>
        public int op_id
        {
            get
            {
                return op_idField;
            }
            set
            {
                op_idField = value;
            }
        }

        /// <remarks/>
        public string op_required
        {
            get
            {
                return op_requiredField;
            }
            set
            {
                op_requiredField = value;
            }
        }

        /// <remarks/>
        public string op_search
        {
            get
            {
                return op_searchField;
            }
            set
            {
                op_searchField = value;
            }
        }

        /// <remarks/>
        public string op_search_join
        {
            get
            {
                return op_search_joinField;
            }
            set
            {
                op_search_joinField = value;
            }
        }

        /// <remarks/>
        public string op_mainsearch
        {
            get
            {
                return op_mainsearchField;
            }
            set
            {
                op_mainsearchField = value;
            }
        }

        /// <remarks/>
        public string op_showinlist
        {
            get
            {
                return op_showinlistField;
            }
            set
            {
                op_showinlistField = value;
            }
        }

        /// <remarks/>
        public int op_size
        {
            get
            {
                return op_sizeField;
            }
            set
            {
                op_sizeField = value;
            }
        }

        /// <remarks/>
        public string op_type
        {
            get
            {
                return op_typeField;
            }
            set
            {
                op_typeField = value;
            }
        }

        /// <remarks/>
        public string op_present
        {
            get
            {
                return op_presentField;
            }
            set
            {
                op_presentField = value;
            }
        }

        /// <remarks/>
        public int op_img_width
        {
            get
            {
                return op_img_widthField;
            }
            set
            {
                op_img_widthField = value;
            }
        }

        /// <remarks/>
        public string op_name_pl
        {
            get
            {
                return op_name_plField;
            }
            set
            {
                op_name_plField = value;
            }
        }

        /// <remarks/>
        public int op_order
        {
            get
            {
                return op_orderField;
            }
            set
            {
                op_orderField = value;
            }
        }

        /// <remarks/>
        public string op_name_orig
        {
            get
            {
                return op_name_origField;
            }
            set
            {
                op_name_origField = value;
            }
        }

        /// <remarks/>
        public string op_manual
        {
            get
            {
                return op_manualField;
            }
            set
            {
                op_manualField = value;
            }
        }
    }
}
