/*
 * Maps one order status record from the PrestaShop REST service onto a class that XmlSerializer
 * can fill. Each flag is kept as the text the server sends. The localized name and the email
 * template arrive as lists of language entries, each list bound to its own entry type. The class
 * has no XmlRoot, so it is read only as a nested element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Net.Http;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderStates
{
    /*
  <?xml version="1.0" encoding="UTF-8"?>
  <prestashop xmlns:xlink="http://www.w3.org/1999/xlink">
  <order_state>
    <id>1</id>
    <unremovable>1</unremovable>
    <delivery>0</delivery>
    <hidden>0</hidden>
    <send_email>1</send_email>
    <module_name/>
    <invoice>0</invoice>
    <color>#6C007A</color>
    <logable>0</logable>
    <shipped>0</shipped>
    <paid>0</paid>
    <pdf_delivery>0</pdf_delivery>
    <pdf_invoice>0</pdf_invoice>
    <deleted>0</deleted>
    <name>
      <language id="1">
        <![CDATA[Oczekiwanie na płatność za pobraniem]]>
      </language>
      <language id="2">
        <![CDATA[Oczekuje na Check Payment]]>
      </language>
    </name>
    <template>
      <language id="1">
        <![CDATA[cheque]]>
      </language>
      <language id="2">
        <![CDATA[cheque]]>
      </language>
    </template>
  </order_state>
  </prestashop>
  */
    [XmlType(AnonymousType = true)]
    public class prestashopOrder_state
    {
        /// <summary>
        /// id is the only numeric field; an empty id element fails deserialization and a missing
        /// one leaves 0.
        /// </summary>
        private int idField;
        /// <summary>
        /// The status flags below are strings rather than bools, so values such as 0 and 1 are
        /// stored verbatim and any test must compare text.
        /// </summary>
        private string unremovableField;
        private string deliveryField;
        private string hiddenField;
        private string send_emailField;
        /// <summary>
        /// A self-closing module_name element deserializes to an empty string, while an absent one
        /// leaves null, so both cases need handling.
        /// </summary>
        private string module_nameField;
        private string invoiceField;
        /// <summary>
        /// Colour is stored as given, for example a hex code with its leading #; nothing here
        /// validates or converts it.
        /// </summary>
        private string colorField;
        private string logableField;
        private string shippedField;
        private string paidField;
        private string pdf_deliveryField;
        private string pdf_invoiceField;
        /// <summary>
        /// deleted is text as well; nothing in this class filters out deleted states.
        /// </summary>
        private string deletedField;
        /// <summary>
        /// Localized names, one entry per language element inside name.
        /// </summary>
        private List<prestashopOrder_stateLanguage> nameField;
        /// <summary>
        /// Templates bind to a different entry type from name, so a change to one entry type does
        /// not carry over to the other.
        /// </summary>
        private List<prestashopOrder_stateLanguage1> templateField;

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

        public string unremovable
        {
            get
            {
                return this.unremovableField;
            }
            set
            {
                this.unremovableField = value;
            }
        }

        public string delivery
        {
            get
            {
                return this.deliveryField;
            }
            set
            {
                this.deliveryField = value;
            }
        }

        public string hidden
        {
            get
            {
                return this.hiddenField;
            }
            set
            {
                this.hiddenField = value;
            }
        }

        public string send_email
        {
            get
            {
                return this.send_emailField;
            }
            set
            {
                this.send_emailField = value;
            }
        }

        public string module_name
        {
            get
            {
                return this.module_nameField;
            }
            set
            {
                this.module_nameField = value;
            }
        }

        public string invoice
        {
            get
            {
                return this.invoiceField;
            }
            set
            {
                this.invoiceField = value;
            }
        }

        public string color
        {
            get
            {
                return this.colorField;
            }
            set
            {
                this.colorField = value;
            }
        }

        public string logable
        {
            get
            {
                return this.logableField;
            }
            set
            {
                this.logableField = value;
            }
        }

        public string shipped
        {
            get
            {
                return this.shippedField;
            }
            set
            {
                this.shippedField = value;
            }
        }

        public string paid
        {
            get
            {
                return this.paidField;
            }
            set
            {
                this.paidField = value;
            }
        }

        public string pdf_delivery
        {
            get
            {
                return this.pdf_deliveryField;
            }
            set
            {
                this.pdf_deliveryField = value;
            }
        }

        public string pdf_invoice
        {
            get
            {
                return this.pdf_invoiceField;
            }
            set
            {
                this.pdf_invoiceField = value;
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
        /// name and template both rely on XmlArrayItem: each is a wrapper element and each language
        /// child becomes one list item; children with any other element name are ignored.
        /// </summary>
        [XmlArrayItem("language", IsNullable = false)]
        public List<prestashopOrder_stateLanguage> name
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

        [XmlArrayItem("language", IsNullable = false)]
        public List<prestashopOrder_stateLanguage1> template
        {
            get
            {
                return this.templateField;
            }
            set
            {
                this.templateField = value;
            }
        }

    }
}
