/*
 * Defines the XmlSerializer object model for an offer export whose elements all sit in the one XML
 * namespace declared on these types. loadOffers is the document root and holds an offers wrapper
 * of offer entries. Each loadOffersOffer carries scalar fields plus an optional image and a single
 * name/value attribute pair. KQSConnector.PrzetworzCeneoXML deserializes a file into this model
 * after online.GetFile has stripped the envelope around it, so that file's root element must be
 * loadOffers in this namespace or deserialization fails.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using System;

namespace ixraLio.objekty.online.KQS.CeneoXML {
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="urn:ExportB2B")]
    [XmlRootAttribute(Namespace="urn:ExportB2B", IsNullable=false)]
    public class loadOffers {
        
        private loadOffersOffer[] offersField;
        
        /// <summary>
        /// XmlArrayItem makes offers an &lt;offers&gt; wrapper element holding repeated
        /// &lt;offer&gt; children; offer elements outside that wrapper are not read, and a missing
        /// wrapper leaves the array null.
        /// </summary>
        [XmlArrayItemAttribute("offer", IsNullable=false)]
        public loadOffersOffer[] offers {
            get {
                return this.offersField;
            }
            set {
                this.offersField = value;
            }
        }
    }
    
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="urn:ExportB2B")]
    public class loadOffersOffer {
        
        /// <summary>
        /// ushort holds only 0 to 65535, so an id outside that range or not an integer makes
        /// deserialization of the whole document fail.
        /// </summary>
        private ushort idField;
        
        private string nameField;
        
        /// <summary>
        /// XmlSerializer parses decimals without regard to culture, so 12.50 reads as twelve and a
        /// half while 12,50 fails the whole document.
        /// </summary>
        private decimal priceField;
        
        private string urlField;
        
        /// <summary>
        /// Kept as text even where it looks numeric, so its format can never stop the read.
        /// </summary>
        private string categoryIdField;
        
        private string descriptionField;
        
        /// <summary>
        /// Optional; stays null when the offer has no image element.
        /// </summary>
        private loadOffersOfferImage imageField;

        /// <summary>
        /// Optional; stays null when the offer has no attributes element.
        /// </summary>
        private loadOffersOfferAttributes attributesField;

        public ushort id {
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
        
        public loadOffersOfferImage image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }

        public loadOffersOfferAttributes attributes
        {
            get
            {
                return this.attributesField;
            }
            set
            {
                this.attributesField = value;
            }
        }
    }
    
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="urn:ExportB2B")]
    public class loadOffersOfferImage {
        
        private string widthField;
        
        private string heightField;
        
        private string titleField;
        
        private string valueField;
        
        [XmlAttributeAttribute()]
        public string width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "urn:ExportB2B")]
    public class loadOffersOfferAttributes
    {

        private loadOffersOfferAttributesAttribute attributeField;

        public loadOffersOfferAttributesAttribute attribute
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
    }

    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "urn:ExportB2B")]
    public class loadOffersOfferAttributesAttribute
    {

        private string nameField;

        private string valueField;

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

        public string value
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
