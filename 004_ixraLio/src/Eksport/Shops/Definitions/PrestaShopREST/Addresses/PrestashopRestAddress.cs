/*
 * Maps the address XML of the PrestaShop REST service onto plain classes that XmlSerializer reads
 * and writes by element name. prestashopAddress holds one address record. prestashop is the root
 * used when a response nests the records under an addresses wrapper element.
 * prestashopSendAddresses is the root used to build a body where each address element sits
 * directly under the root. No logic runs here: every property is a plain get/set over its backing
 * field, so parsing and defaults come entirely from XmlSerializer's rules for each field type.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Net.Http;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Addresses
{
    /// <summary>
    /// One address record. It has no XmlRoot, so it is only read or written as a child element of
    /// one of the root classes below, and AnonymousType keeps it from being emitted as a named
    /// schema type. Elements are matched by property name, so renaming a property changes the XML
    /// element it binds to.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class prestashopAddress
    {

        /// <summary>
        /// Plain int: a missing id element leaves 0 and an empty one makes deserialization fail.
        /// When serializing, the value is always written, so a new address goes out with id 0.
        /// </summary>
        private int idField;

        /// <summary>
        /// The customer, manufacturer, supplier, country and state references use their own types
        /// rather than int, so the shape of those elements is defined by those types; id_warehouse
        /// alone is a bare int.
        /// </summary>
        private prestashopAddressId_customer id_customerField;

        private prestashopAddressId_manufacturer id_manufacturerField;

        private prestashopAddressId_supplier id_supplierField;

        private int id_warehouseField;

        private prestashopAddressId_country id_countryField;

        private prestashopAddressId_state id_stateField;

        private string aliasField;

        private string companyField;

        private string lastnameField;

        private string firstnameField;

        private string vat_numberField;

        private string address1Field;

        private string address2Field;

        private string postcodeField;

        private string cityField;

        /// <summary>
        /// Typed as object, so on read XmlSerializer hands back the raw XML nodes of the element
        /// rather than a string; code reading it has to extract the text from those nodes.
        /// </summary>
        private object otherField;

        private string phoneField;

        private string phone_mobileField;

        private string dniField;

        /// <summary>
        /// Flag kept as text, so no parsing happens and whatever the server sends, such as 0 or 1,
        /// is stored unchanged.
        /// </summary>
        private string deletedField;

        /// <summary>
        /// Both timestamps stay strings, so no date parsing is done here and the values round-trip
        /// unchanged in the shop's own format.
        /// </summary>
        private string date_addField;

        private string date_updField;

        /// <summary>
        /// XmlSerializer writes elements in the order the public properties are declared, so moving
        /// a property reorders the outgoing XML; on read, element order does not matter.
        /// </summary>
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

        public prestashopAddressId_customer id_customer
        {
            get
            {
                return this.id_customerField;
            }
            set
            {
                this.id_customerField = value;
            }
        }

        public prestashopAddressId_manufacturer id_manufacturer
        {
            get
            {
                return this.id_manufacturerField;
            }
            set
            {
                this.id_manufacturerField = value;
            }
        }

        public prestashopAddressId_supplier id_supplier
        {
            get
            {
                return this.id_supplierField;
            }
            set
            {
                this.id_supplierField = value;
            }
        }

        /// <summary>
        /// Unlike its neighbours this is a bare int, parsed with XmlConvert, which tolerates
        /// whitespace around the number but fails on an empty element.
        /// </summary>
        public int id_warehouse
        {
            get
            {
                return this.id_warehouseField;
            }
            set
            {
                this.id_warehouseField = value;
            }
        }

        public prestashopAddressId_country id_country
        {
            get
            {
                return this.id_countryField;
            }
            set
            {
                this.id_countryField = value;
            }
        }

        /// <summary>
        /// Only the ids are mapped. A response may also carry country and state names, and elements
        /// with no matching property are skipped by XmlSerializer without an exception.
        /// </summary>
        public prestashopAddressId_state id_state
        {
            get
            {
                return this.id_stateField;
            }
            set
            {
                this.id_stateField = value;
            }
        }

        public string alias
        {
            get
            {
                return this.aliasField;
            }
            set
            {
                this.aliasField = value;
            }
        }

        public string company
        {
            get
            {
                return this.companyField;
            }
            set
            {
                this.companyField = value;
            }
        }

        public string lastname
        {
            get
            {
                return this.lastnameField;
            }
            set
            {
                this.lastnameField = value;
            }
        }

        public string firstname
        {
            get
            {
                return this.firstnameField;
            }
            set
            {
                this.firstnameField = value;
            }
        }

        public string vat_number
        {
            get
            {
                return this.vat_numberField;
            }
            set
            {
                this.vat_numberField = value;
            }
        }

        public string address1
        {
            get
            {
                return this.address1Field;
            }
            set
            {
                this.address1Field = value;
            }
        }

        public string address2
        {
            get
            {
                return this.address2Field;
            }
            set
            {
                this.address2Field = value;
            }
        }

        public string postcode
        {
            get
            {
                return this.postcodeField;
            }
            set
            {
                this.postcodeField = value;
            }
        }

        public string city
        {
            get
            {
                return this.cityField;
            }
            set
            {
                this.cityField = value;
            }
        }

        public object other
        {
            get
            {
                return this.otherField;
            }
            set
            {
                this.otherField = value;
            }
        }

        public string phone
        {
            get
            {
                return this.phoneField;
            }
            set
            {
                this.phoneField = value;
            }
        }

        public string phone_mobile
        {
            get
            {
                return this.phone_mobileField;
            }
            set
            {
                this.phone_mobileField = value;
            }
        }

        public string dni
        {
            get
            {
                return this.dniField;
            }
            set
            {
                this.dniField = value;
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


    }
    /*
<?xml version="1.0" encoding="UTF-8"?>
<prestashop xmlns:xlink="http://www.w3.org/1999/xlink">
<address>
    <id_customer>
        <![CDATA[1]]>
    </id_customer>
    <id_manufacturer>
        <![CDATA[0]]>
    </id_manufacturer>
    <id_supplier>
        <![CDATA[0]]>
    </id_supplier>
    <id_warehouse>
        <![CDATA[0]]>
    </id_warehouse>
    <id_country>
        <![CDATA[13]]>
    </id_country>
    <id_state>
        <![CDATA[0]]>
    </id_state>
    <alias>
        <![CDATA[Test]]>
    </alias>
    <company>
        <![CDATA[]]>
    </company>
    <lastname>
        <![CDATA[Smith]]>
    </lastname>
    <firstname>
        <![CDATA[John]]>
    </firstname>
    <vat_number>
        <![CDATA[]]>
    </vat_number>
    <address1>
        <![CDATA[My street]]>
    </address1>
    <address2>
        <![CDATA[]]>
    </address2>
    <postcode>
        <![CDATA[1000]]>
    </postcode>
    <city>
        <![CDATA[New York]]>
    </city>
    <other>
        <![CDATA[]]>
    </other>
    <phone>
        <![CDATA[011 111 111]]>
    </phone>
    <phone_mobile>
        <![CDATA[]]>
    </phone_mobile>
    <dni>
        <![CDATA[]]>
    </dni>
    <deleted>
        <![CDATA[0]]>
    </deleted>
    <date_add>
        <![CDATA[2013-04-22 11:18:21]]>
    </date_add>
    <date_upd>
        <![CDATA[0000-00-00 00:00:00]]>
    </date_upd>
</address>
</prestashop>
*/
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class prestashop
    {

        /// <summary>
        /// Root for reading a list. The root element name comes from the class name, in no
        /// namespace, so the xlink prefix declaration a response carries does not affect matching.
        /// </summary>
        private List<prestashopAddress> addressesField;
        /// <summary>
        /// XmlArrayItem without XmlArray makes the property a wrapper element named addresses whose
        /// address children become the list items. This class therefore expects address elements
        /// inside an addresses element under the root, and will not pick up address elements
        /// sitting directly under the root.
        /// </summary>
        [XmlArrayItem("address", IsNullable = false)]
        public List<prestashopAddress> addresses
        {
            get
            {
                return this.addressesField;
            }
            set
            {
                this.addressesField = value;
            }
        }
    }
    /*
    <?xml version="1.0" encoding="UTF-8"?>
    <prestashop xmlns:xlink="http://www.w3.org/1999/xlink">
    <address>
        <id_customer>
            <![CDATA[1]]>
        </id_customer>
        <id_manufacturer>
            <![CDATA[0]]>
        </id_manufacturer>
        <id_supplier>
            <![CDATA[0]]>
        </id_supplier>
        <id_warehouse>
            <![CDATA[0]]>
        </id_warehouse>
        <id_country>
            <![CDATA[6]]>
        </id_country>
        <id_state>
            <![CDATA[0]]>
        </id_state>
        <country>
            <![CDATA[France]]>
        </country>
        <state>
            <![CDATA[]]>
        </state>
        <alias>
            <![CDATA[[NEW] Mon Adresse]]>
        </alias>
        <address1>
            <![CDATA[3 rue des acacias]]>
        </address1>
        <address2>
            <![CDATA[]]>
        </address2>
        <postcode>
            <![CDATA[90100]]>
        </postcode>
        <city>
            <![CDATA[Delle]]>
        </city>
        <other>
            <![CDATA[]]>
        </other>
        <firstname>
            <![CDATA[John]]>
        </firstname>
        <lastname>
            <![CDATA[DOE]]>
        </lastname>
        <phone>
            <![CDATA[05 53 11 88 66]]>
        </phone>
        <phone_mobile>
            <![CDATA[06 13 65 88 48]]>
        </phone_mobile>
        <vat_number>
            <![CDATA[]]>
        </vat_number>
        <dni>
            <![CDATA[]]>
        </dni>
        <date_add>
            <![CDATA[2016-06-22 14:54:42]]>
        </date_add>
        <date_upd>
            <![CDATA[2016-06-22 14:54:42]]>
        </date_upd>
    </address>
    </prestashop>
    */
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false, ElementName = "prestashop")]
    [Obfuscation]
    public class prestashopSendAddresses
    {
        /// <summary>
        /// XmlElement on a list writes each item as its own address element directly under the
        /// root, with no wrapper, matching the sample payload above. ElementName on the XmlRoot
        /// makes the document start with a prestashop element even though the class has another
        /// name.
        /// </summary>
        [XmlElement("address")]
        public List<prestashopAddress> address
        {
            // Assigning null here makes serialization write no address elements at all.
            set { addressesField = value; }
            get { return addressesField; }
        }
        /// <summary>
        /// Initialised to an empty list so callers can add addresses straight away; an instance
        /// with nothing added serializes to an empty root element.
        /// </summary>
        List<prestashopAddress> addressesField = new List<prestashopAddress>();
    }


}
