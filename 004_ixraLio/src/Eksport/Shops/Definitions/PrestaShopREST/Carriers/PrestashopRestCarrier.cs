/*
 * Describes the carrier XML of the PrestaShop REST service for XmlSerializer. prestashop is the
 * root for a list response and prestashopCarrier holds one carrier. Each property only stores what
 * the serializer parsed, and nothing is converted or checked afterwards. Most flags and
 * measurements are kept as strings, a few identifiers use dedicated types, and the per-language
 * delay text is a list of language entries.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Carriers
{
    /// <summary>
    /// Root object for a carrier list. Its element name comes from the class name, which other
    /// resource wrappers share, so the type passed to XmlSerializer decides which shape is
    /// expected.
    /// </summary>
    [Obfuscation]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class prestashop
    {

        private List<prestashopCarrier> carriersField;

        /// <summary>
        /// The carriers property is a wrapper element whose carrier children become list items;
        /// carrier elements placed directly under the root would not be matched.
        /// </summary>
        [XmlArrayItem("carrier", IsNullable = false)]
        public List<prestashopCarrier> carriers
        {
            get
            {
                return this.carriersField;
            }
            set
            {
                this.carriersField = value;
            }
        }
    }


    /*
      <?xml version="1.0" encoding="UTF-8"?>
      <prestashop xmlns:xlink="http://www.w3.org/1999/xlink">
      <carrier>
      <id><![CDATA[6]]></id>
      <deleted><![CDATA[0]]></deleted>
      <is_module><![CDATA[0]]></is_module>
      <id_tax_rules_group xlink:href="http://shop.example/api/tax_rule_groups/1"><![CDATA[1]]></id_tax_rules_group>
      <id_reference><![CDATA[3]]></id_reference>
      <name><![CDATA[MelleRa C2C.]]></name>
      <active><![CDATA[1]]></active>
      <is_free><![CDATA[0]]></is_free>
      <url><![CDATA[https://mellera.pl/sprawdz-przesylke?number=@]]></url>
      <shipping_handling><![CDATA[0]]></shipping_handling>
      <shipping_external><![CDATA[0]]></shipping_external>
      <range_behavior><![CDATA[0]]></range_behavior>
      <shipping_method><![CDATA[0]]></shipping_method>
      <max_width><![CDATA[0]]></max_width>
      <max_height><![CDATA[0]]></max_height>
      <max_depth><![CDATA[0]]></max_depth>
      <max_weight><![CDATA[0]]></max_weight>
      <grade><![CDATA[0]]></grade>
      <external_module_name><![CDATA[]]></external_module_name>
      <need_range><![CDATA[0]]></need_range>
      <position><![CDATA[8]]></position>
      <delay>
      <language id="5" xlink:href="http://shop.example/api/languages/5">
      <![CDATA[MelleRa C2C. 24/7]]>
      </language>
      <language id="4" xlink:href="http://shop.example/api/languages/4">
      <![CDATA[]]>
      </language>
      <language id="3" xlink:href="http://shop.example/api/languages/3">
      <![CDATA[MelleRa C2C. 24/7]]>
      </language>
      <language id="2" xlink:href="http://shop.example/api/languages/2">
      <![CDATA[]]>
      </language>
      <language id="1" xlink:href="http://shop.example/api/languages/1">
      <![CDATA[MelleRa C2C. 24/7]]>
      </language>
      </delay>
      </carrier>
      </prestashop>
      */
    [XmlType(AnonymousType = true)]
    public class prestashopCarrier
    {

        /// <summary>
        /// One carrier record, matched element by element on property name and used nested inside
        /// the root wrapper. id is a bare int, so an empty id element fails deserialization while a
        /// missing one leaves 0.
        /// </summary>
        private int idField;

        private string deletedField;

        private string is_moduleField;

        /// <summary>
        /// The tax rules group reference uses its own type rather than int, so the shape of this
        /// element, including any attributes, is whatever that type maps.
        /// </summary>
        private prestashopCarrierId_tax_rules_group id_tax_rules_groupField;

        /// <summary>
        /// Nullable, so a response without id_reference leaves null instead of 0, letting a caller
        /// tell a missing reference apart from a zero one.
        /// </summary>
        private Nullable<int> id_referenceField;

        private string nameField;

        private string activeField;

        private string is_freeField;

        /// <summary>
        /// url and external_module_name are typed object, so XmlSerializer returns the element's
        /// raw nodes for them rather than a string, and the text has to be pulled from those nodes
        /// before use.
        /// </summary>
        private object urlField;

        private string shipping_handlingField;

        private string shipping_externalField;

        private string range_behaviorField;

        private string shipping_methodField;

        /// <summary>
        /// Dimensions and weight stay strings, so no numeric parsing happens and a value in any
        /// number format is stored as received.
        /// </summary>
        private string max_widthField;

        private string max_heightField;

        private string max_depthField;

        private string max_weightField;

        private string gradeField;

        private object external_module_nameField;

        private string need_rangeField;

        /// <summary>
        /// Kept as text, so sorting carriers by position compares strings unless the caller
        /// converts first; as text, 10 sorts before 8.
        /// </summary>
        private string positionField;

        /// <summary>
        /// Delay text per language: one entry per language element, in document order.
        /// </summary>
        private List<prestashopCarrierLanguage> delayField;

        public int id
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

        public string deleted
        {
            get
            {
                return this.deletedField;
            }
            set
            {
                this.deletedField = value;
            }
        }

        public string is_module
        {
            get
            {
                return this.is_moduleField;
            }
            set
            {
                this.is_moduleField = value;
            }
        }

        public prestashopCarrierId_tax_rules_group id_tax_rules_group
        {
            get
            {
                return this.id_tax_rules_groupField;
            }
            set
            {
                this.id_tax_rules_groupField = value;
            }
        }

        public Nullable<int> id_reference
        {
            get
            {
                return this.id_referenceField;
            }
            set
            {
                this.id_referenceField = value;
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
        /// Flags such as active, deleted and is_free stay strings, so a check must compare the
        /// text, for example against 1, rather than test a bool.
        /// </summary>
        public string active
        {
            get
            {
                return this.activeField;
            }
            set
            {
                this.activeField = value;
            }
        }

        public string is_free
        {
            get
            {
                return this.is_freeField;
            }
            set
            {
                this.is_freeField = value;
            }
        }

        public object url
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

        /// <summary>
        /// shipping_handling, shipping_external, range_behavior, shipping_method, grade and
        /// need_range are also raw strings; any meaning beyond the text is left to the reader.
        /// </summary>
        public string shipping_handling
        {
            get
            {
                return this.shipping_handlingField;
            }
            set
            {
                this.shipping_handlingField = value;
            }
        }

        public string shipping_external
        {
            get
            {
                return this.shipping_externalField;
            }
            set
            {
                this.shipping_externalField = value;
            }
        }

        public string range_behavior
        {
            get
            {
                return this.range_behaviorField;
            }
            set
            {
                this.range_behaviorField = value;
            }
        }

        public string shipping_method
        {
            get
            {
                return this.shipping_methodField;
            }
            set
            {
                this.shipping_methodField = value;
            }
        }

        public string max_width
        {
            get
            {
                return this.max_widthField;
            }
            set
            {
                this.max_widthField = value;
            }
        }

        public string max_height
        {
            get
            {
                return this.max_heightField;
            }
            set
            {
                this.max_heightField = value;
            }
        }

        public string max_depth
        {
            get
            {
                return this.max_depthField;
            }
            set
            {
                this.max_depthField = value;
            }
        }

        public string max_weight
        {
            get
            {
                return this.max_weightField;
            }
            set
            {
                this.max_weightField = value;
            }
        }

        public string grade
        {
            get
            {
                return this.gradeField;
            }
            set
            {
                this.gradeField = value;
            }
        }

        public object external_module_name
        {
            get
            {
                return this.external_module_nameField;
            }
            set
            {
                this.external_module_nameField = value;
            }
        }

        public string need_range
        {
            get
            {
                return this.need_rangeField;
            }
            set
            {
                this.need_rangeField = value;
            }
        }

        public string position
        {
            get
            {
                return this.positionField;
            }
            set
            {
                this.positionField = value;
            }
        }

        /// <summary>
        /// XmlArrayItem turns delay into a wrapper element whose language children are the list
        /// items; the shape of each entry is set by prestashopCarrierLanguage.
        /// </summary>
        [XmlArrayItem("language", IsNullable = false)]
        public List<prestashopCarrierLanguage> delay
        {
            get
            {
                return this.delayField;
            }
            set
            {
                this.delayField = value;
            }
        }
    }


}
