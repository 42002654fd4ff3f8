/*
 * Holds one offer from the Vena offers file. Each public property maps to a same-named child
 * element in the urn:ExportB2B namespace, and VenaConnector returns a list of these.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Vena.DuzyXML
{

    /// <summary>
    /// The namespace must match the file's element namespace exactly. Otherwise the child elements
    /// are not recognised and the properties stay at their defaults.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ExportB2B")]
    public class loadOffersOffer {
        
        private string idField;
        
        private string nameField;
        
        private decimal priceField;
        
        private string urlField;
        
        private string categoryIdField;
        
        private string descriptionField;
        
        private string imageField;
        
        private List<loadOffersOfferAttributes> attributesField;
        
        private string availabilityField;
        
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// Unlike the text fields, price is a decimal, so XmlSerializer parses it in the invariant
        /// XML number format. For example, 19.99 loads, while 19,99 makes the whole Deserialize
        /// call fail. A missing element leaves 0.
        /// </summary>
        public decimal price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        public string categoryId {
            get {
                return this.categoryIdField;
            }
            set {
                this.categoryIdField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        /// <summary>
        /// Maps each repeated attributes element directly under offer, with no wrapper element, to
        /// one list entry in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("attributes")]
        public List<loadOffersOfferAttributes> attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
        
        /// <summary>
        /// availability stays raw text like the other strings and is null when the element is
        /// absent.
        /// </summary>
        public string availability {
            get {
                return this.availabilityField;
            }
            set {
                this.availabilityField = value;
            }
        }
    }
}
