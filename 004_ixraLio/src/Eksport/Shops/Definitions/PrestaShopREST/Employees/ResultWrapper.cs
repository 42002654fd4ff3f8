/*
 * Defines the two XML shapes used for employees and the record type they share. prestashop is the
 * reading shape, where an employees wrapper element holds employee children.
 * prestashopSendEmployees also has the root name prestashop but places each employee element
 * directly under the root, with no wrapper. Both carry the same prestashopEmployee type, so a
 * record read with one shape can be placed in the other's list. Each employee keeps id and
 * id_profile as ints, three values as plain object and the rest as raw strings.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Employees
{
    /// <summary>
    /// ElementName overrides the default root name, which would otherwise be the class name, so
    /// this class serializes to a prestashop root like the reading class.
    /// </summary>
    [Obfuscation]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false, ElementName = "prestashop")]
    public class prestashopSendEmployees
    {
        /// <summary>
        /// XmlElement, rather than XmlArrayItem, removes the wrapper: each entry becomes its own
        /// employee element under the root, and an empty list writes no child elements at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("employee")]
        public List<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Employees.prestashopEmployee> employee
        {
            get
            {
                return this.employeeField;
            }
            set
            {
                this.employeeField = value;
            }
        }


        /// <summary>
        /// Initialised to an empty list so callers can Add without a null check; assigning null
        /// through the setter removes that guarantee.
        /// </summary>
        private List<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Employees.prestashopEmployee> employeeField =
            new List<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Employees.prestashopEmployee>();
    }


    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class prestashop
    {
        /// <summary>
        /// Expects the employees wrapper element; each employee inside it becomes one list entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("employee", IsNullable = false)]
        public List<prestashopEmployee> employees
        {
            get
            {
                return this.employeesField;
            }
            set
            {
                this.employeesField = value;
            }
        }

        /// <summary>
        /// Has no initialiser, so it stays null unless the XML contains an employees element.
        /// </summary>
        private List<prestashopEmployee> employeesField;




    }

    [XmlTypeAttribute(AnonymousType = true)]
    public class prestashopEmployee
    {

        /// <summary>
        /// id and id_profile are ints, so a missing element reads as 0 and a non-numeric value
        /// makes deserialization throw.
        /// </summary>
        private int idField;

        /// <summary>
        /// id_lang is read into its own type instead of a string, so whatever that element carries
        /// beyond plain text is mapped there.
        /// </summary>
        private prestashopEmployeeId_lang id_langField;

        /// <summary>
        /// Date-like values such as last_passwd_gen and the stats_* fields are plain strings; no
        /// date parsing or culture handling happens here.
        /// </summary>
        private string last_passwd_genField;

        private string stats_date_fromField;

        private string stats_date_toField;

        private string stats_compare_fromField;

        private string stats_compare_toField;

        /// <summary>
        /// Holds whatever text the XML carries and is written out unchanged if this record is
        /// serialized.
        /// </summary>
        private string passwdField;

        private string lastnameField;

        private string firstnameField;

        private string emailField;

        /// <summary>
        /// active and optin are strings, so any caller compares them as text.
        /// </summary>
        private string activeField;

        private string optinField;

        private int id_profileField;

        /// <summary>
        /// bo_color, preselect_date_range and reset_password_token are typed object, so readers get
        /// whatever the serializer produced for them rather than a string and must check the
        /// runtime type before using it.
        /// </summary>
        private object bo_colorField;

        private string default_tabField;

        private string bo_themeField;

        private string bo_cssField;

        private string bo_widthField;

        private string bo_menuField;

        private string stats_compare_optionField;

        private object preselect_date_rangeField;

        /// <summary>
        /// The id_last_* values stay strings even though the record's own id is an int; converting
        /// them is left to callers.
        /// </summary>
        private string id_last_orderField;

        private string id_last_customer_messageField;

        private string id_last_customerField;

        private object reset_password_tokenField;

        private string reset_password_validityField;

        /// <summary>
        /// XmlSerializer writes properties in declaration order, so reordering them changes the
        /// element order of the XML it produces.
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

        public prestashopEmployeeId_lang id_lang
        {
            get
            {
                return this.id_langField;
            }
            set
            {
                this.id_langField = value;
            }
        }

        public string last_passwd_gen
        {
            get
            {
                return this.last_passwd_genField;
            }
            set
            {
                this.last_passwd_genField = value;
            }
        }

        public string stats_date_from
        {
            get
            {
                return this.stats_date_fromField;
            }
            set
            {
                this.stats_date_fromField = value;
            }
        }

        public string stats_date_to
        {
            get
            {
                return this.stats_date_toField;
            }
            set
            {
                this.stats_date_toField = value;
            }
        }

        public string stats_compare_from
        {
            get
            {
                return this.stats_compare_fromField;
            }
            set
            {
                this.stats_compare_fromField = value;
            }
        }

        public string stats_compare_to
        {
            get
            {
                return this.stats_compare_toField;
            }
            set
            {
                this.stats_compare_toField = value;
            }
        }

        public string passwd
        {
            get
            {
                return this.passwdField;
            }
            set
            {
                this.passwdField = value;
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

        public string email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }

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

        public string optin
        {
            get
            {
                return this.optinField;
            }
            set
            {
                this.optinField = value;
            }
        }

        public int id_profile
        {
            get
            {
                return this.id_profileField;
            }
            set
            {
                this.id_profileField = value;
            }
        }

        public object bo_color
        {
            get
            {
                return this.bo_colorField;
            }
            set
            {
                this.bo_colorField = value;
            }
        }

        public string default_tab
        {
            get
            {
                return this.default_tabField;
            }
            set
            {
                this.default_tabField = value;
            }
        }

        public string bo_theme
        {
            get
            {
                return this.bo_themeField;
            }
            set
            {
                this.bo_themeField = value;
            }
        }

        public string bo_css
        {
            get
            {
                return this.bo_cssField;
            }
            set
            {
                this.bo_cssField = value;
            }
        }

        public string bo_width
        {
            get
            {
                return this.bo_widthField;
            }
            set
            {
                this.bo_widthField = value;
            }
        }

        public string bo_menu
        {
            get
            {
                return this.bo_menuField;
            }
            set
            {
                this.bo_menuField = value;
            }
        }

        public string stats_compare_option
        {
            get
            {
                return this.stats_compare_optionField;
            }
            set
            {
                this.stats_compare_optionField = value;
            }
        }

        public object preselect_date_range
        {
            get
            {
                return this.preselect_date_rangeField;
            }
            set
            {
                this.preselect_date_rangeField = value;
            }
        }

        public string id_last_order
        {
            get
            {
                return this.id_last_orderField;
            }
            set
            {
                this.id_last_orderField = value;
            }
        }

        public string id_last_customer_message
        {
            get
            {
                return this.id_last_customer_messageField;
            }
            set
            {
                this.id_last_customer_messageField = value;
            }
        }

        public string id_last_customer
        {
            get
            {
                return this.id_last_customerField;
            }
            set
            {
                this.id_last_customerField = value;
            }
        }

        public object reset_password_token
        {
            get
            {
                return this.reset_password_tokenField;
            }
            set
            {
                this.reset_password_tokenField = value;
            }
        }

        public string reset_password_validity
        {
            get
            {
                return this.reset_password_validityField;
            }
            set
            {
                this.reset_password_validityField = value;
            }
        }
    }
}
