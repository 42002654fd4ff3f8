/*
 * Describes one offer element for XmlSerializer as an anonymous type, not a root. Each scalar
 * property maps to a child element of the same name and keeps its raw string text, so price and
 * weight are not parsed here. Repeated attribute child elements are gathered into a list of
 * okazjeOfferAttribute, each pairing an XML name attribute with the element's text. The classes
 * only store values in backing fields and validate nothing.
 */
namespace ixraLio.objekty.online.CylaZo.DuzyXML
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class okazjeOffer
    {

        /// <summary>
        /// Backing fields for the properties below, one per child element, all strings except the
        /// attribute list.
        /// </summary>
        private string availabilityField;

        private string categoryField;

        private string descriptionField;


        private string idField;

        private string imageField;

        private string nameField;

        private string priceField;

        private string producerField;



        private string unitField;

        private string urlField;

        private string weightField;

        private List<okazjeOfferAttribute> attributeField;

        /// <summary>
        /// XmlElement without a wrapper means each attribute element directly inside the offer
        /// becomes one list entry, in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "attribute")]
        public List<okazjeOfferAttribute> attribute
        {
            get
            {
                return this.attributeField;
            }
            set
            {
                this.attributeField = value;
            }
        }

        public string availability
        {
            get
            {
                return this.availabilityField;
            }
            set
            {
                this.availabilityField = value;
            }
        }

        public string category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
            }
        }

        public string description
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

        public string id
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

        public string image
        {
            get
            {
                return this.imageField;
            }
            set
            {
                this.imageField = value;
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
        /// price is text, so a value such as "12,50" or "12.50" is kept as written and any
        /// conversion to a number happens elsewhere.
        /// </summary>
        public string price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }


        public string unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
            }
        }

        public string url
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
        /// weight is likewise raw text, with no unit handling or parsing.
        /// </summary>
        public string weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        public string producer
        {
            get
            {
                return this.producerField;
            }
            set
            {
                this.producerField = value;
            }
        }

        /// <summary>
        /// Nested anonymous type for one attribute element: its name comes from an XML attribute,
        /// and its value comes from the element's own text.
        /// </summary>
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class okazjeOfferAttribute
        {

            private string nameField;

            private string valueField;

            /// <summary>
            /// Read from the name attribute on the element, for example name="Kolor".
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "name")]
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
            /// XmlText binds the element's inner text, so for &lt;attribute
            /// name="Kolor"&gt;red&lt;/attribute&gt; Value is "red".
            /// </summary>
            [System.Xml.Serialization.XmlTextAttribute()]
            public string Value
            {
                get
                {
                    return this.valueField;
                }
                set
                {
                    this.valueField = value;
                }
            }
        }
    }
}
