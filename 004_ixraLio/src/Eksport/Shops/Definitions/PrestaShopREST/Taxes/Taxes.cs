/*
 * Maps a tax list for XmlSerializer: a prestashop root with tax items inside a taxes wrapper, each
 * holding an id, a decimal rate, active and deleted flags as strings, and a name made of language
 * entries.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Taxes
{

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class prestashop
    {

        /// <summary>
        /// Starts null; a null list writes no taxes element, an empty list writes an empty one.
        /// </summary>
        private System.Collections.Generic.List<prestashopTax> taxesField;

        [System.Xml.Serialization.XmlArrayItemAttribute("tax", IsNullable = false)]
        public System.Collections.Generic.List<prestashopTax> taxes
        {
            get
            {
                return this.taxesField;
            }
            set
            {
                this.taxesField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopTax
    {

        private int idField;

        /// <summary>
        /// Decimal keeps the exact digits read, so a rate of 20.000 stays 20.000 with its scale; an
        /// empty or non-numeric rate element fails to parse.
        /// </summary>
        private decimal rateField;

        /// <summary>
        /// Flags stay strings, so their text passes through with no conversion to bool.
        /// </summary>
        private string activeField;

        private string deletedField;

        private System.Collections.Generic.List<prestashopTaxLanguage> nameField;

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

        public decimal rate
        {
            get
            {
                return this.rateField;
            }
            set
            {
                this.rateField = value;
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

        /// <summary>
        /// Wraps one language child per entry inside a name element; a null list omits name.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("language", IsNullable = false)]
        public System.Collections.Generic.List<prestashopTaxLanguage> name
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
    }
}
