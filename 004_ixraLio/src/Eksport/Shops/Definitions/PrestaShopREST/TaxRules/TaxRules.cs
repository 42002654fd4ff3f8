/*
 * Maps a list of tax rules for XmlSerializer under a prestashop root, with each tax_rule inside a
 * tax_rules wrapper element; unlike the combination, customer and option files, it defines only
 * this wrapped shape and no flat root class. Each prestashopTax_rule links a tax id to a rules
 * group and a country, with a state, a zip code range, a behavior value and a description.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.TaxRules
{

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class prestashop
    {

        /// <summary>
        /// Starts null; a null list writes no tax_rules element, while an empty list writes an
        /// empty wrapper.
        /// </summary>
        private System.Collections.Generic.List<prestashopTax_rule> tax_rulesField;

        [System.Xml.Serialization.XmlArrayItemAttribute("tax_rule", IsNullable = false)]
        public System.Collections.Generic.List<prestashopTax_rule> tax_rules
        {
            get
            {
                return this.tax_rulesField;
            }
            set
            {
                this.tax_rulesField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopTax_rule
    {

        /// <summary>
        /// Plain int: always written, and a rule read without an id element keeps 0; present
        /// content must parse as a number.
        /// </summary>
        private int idField;

        private prestashopTax_ruleId_tax_rules_group id_tax_rules_groupField;

        /// <summary>
        /// id_state is a string while id_tax is an int, so only id_tax must be numeric for a rule
        /// to load.
        /// </summary>
        private string id_stateField;

        private prestashopTax_ruleId_country id_countryField;

        /// <summary>
        /// Zip bounds are strings, so codes with letters or leading zeros keep their exact text,
        /// for example 00123 stays 00123 rather than becoming 123.
        /// </summary>
        private string zipcode_fromField;

        private string zipcode_toField;

        /// <summary>
        /// Must hold a number when read; a missing element leaves 0.
        /// </summary>
        private int id_taxField;

        private string behaviorField;

        /// <summary>
        /// Typed as object; a null value writes no description element.
        /// </summary>
        private object descriptionField;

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

        public prestashopTax_ruleId_tax_rules_group id_tax_rules_group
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

        public string id_state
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

        public prestashopTax_ruleId_country id_country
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

        public string zipcode_from
        {
            get
            {
                return this.zipcode_fromField;
            }
            set
            {
                this.zipcode_fromField = value;
            }
        }

        public string zipcode_to
        {
            get
            {
                return this.zipcode_toField;
            }
            set
            {
                this.zipcode_toField = value;
            }
        }

        public int id_tax
        {
            get
            {
                return this.id_taxField;
            }
            set
            {
                this.id_taxField = value;
            }
        }

        public string behavior
        {
            get
            {
                return this.behaviorField;
            }
            set
            {
                this.behaviorField = value;
            }
        }

        public object description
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
    }
}
