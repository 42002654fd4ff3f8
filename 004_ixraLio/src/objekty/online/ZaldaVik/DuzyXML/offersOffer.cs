/*
 * Maps a single offer from the ZaldaVik feed for XmlSerializer. Scalar child elements fill string
 * properties, images is read as a nested offersOfferImages element, and repeated property and
 * cecha elements become lists. Element names follow the property names, except that Id is mapped
 * to a lower-case id element.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using System;
namespace ixraLio.objekty.online.ZaldaVik.DuzyXML
{

    /// <summary>
    /// XML shape of one offer element in the ZaldaVik feed. Every value, including qty and weight,
    /// stays a string, so numbers are parsed later by the caller.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class offersOffer
    {

        /// <summary>
        /// Fields hold exactly what was deserialized; an element missing from an offer leaves its
        /// field null.
        /// </summary>
        private string idField;

        private string skuField;

        private string nameField;

        private string descriptionField;

        private string urlField;

        private offersOfferImages imagesField;

        private string weightField;

        private string categoryField;

        private string producerField;

        private string qtyField;

        private List<offersOfferProperty> propertyField;

        private List<offersOfferCecha> cechaField;

        /// <summary>
        /// XmlElement maps the C# property Id to the element id. Renaming the property keeps
        /// reading the same element, but changing this argument changes what is read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("id")]
        public string Id
        {
            get
            {
                return idField;
            }
            set
            {
                idField = value;
            }
        }

        public string sku
        {
            get
            {
                return skuField;
            }
            set
            {
                skuField = value;
            }
        }

        public string name
        {
            get
            {
                return nameField;
            }
            set
            {
                nameField = value;
            }
        }

        public string description
        {
            get
            {
                return descriptionField;
            }
            set
            {
                descriptionField = value;
            }
        }

        public string url
        {
            get
            {
                return urlField;
            }
            set
            {
                urlField = value;
            }
        }

        /// <summary>
        /// images is one nested element mapped to offersOfferImages, whose inner structure is
        /// defined by that type; when the element is absent the property is null.
        /// </summary>
        public offersOfferImages images
        {
            get
            {
                return imagesField;
            }
            set
            {
                imagesField = value;
            }
        }

        public string weight
        {
            get
            {
                return weightField;
            }
            set
            {
                weightField = value;
            }
        }

        public string category
        {
            get
            {
                return categoryField;
            }
            set
            {
                categoryField = value;
            }
        }

        public string producer
        {
            get
            {
                return producerField;
            }
            set
            {
                producerField = value;
            }
        }

        /// <summary>
        /// Both 2.5 and 2,5 are stored verbatim. An empty qty element does not fail
        /// deserialization; it yields an empty string.
        /// </summary>
        public string qty
        {
            get
            {
                return qtyField;
            }
            set
            {
                qtyField = value;
            }
        }

        /// <summary>
        /// XmlElement on a list with no wrapper means each property element directly under the
        /// offer is one list item. An offer with three property elements gives a list of three, in
        /// document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("property")]
        public List<offersOfferProperty> property
        {
            get
            {
                return propertyField;
            }
            set
            {
                propertyField = value;
            }
        }

        /// <summary>
        /// cecha elements are collected into their own list in the same way, separately from
        /// property elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("cecha")]
        public List<offersOfferCecha> cecha
        {
            get
            {
                return cechaField;
            }
            set
            {
                cechaField = value;
            }
        }
    }
}
