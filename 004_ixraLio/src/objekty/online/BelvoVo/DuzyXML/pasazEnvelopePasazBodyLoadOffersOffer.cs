/*
 * Maps one offer element of the pasazEnvelope feed for XmlSerializer. Each property reads the
 * child element of the same name, matching case exactly, and nested elements become the companion
 * classes for videos, prices, specification, availability and tags. An element missing from an
 * offer leaves its string or object null and leaves id at 0, so readers must check values before
 * use.
 */
namespace ixraLio.objekty.online.BelvoVo.DuzyXML
{
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public partial class pasazEnvelopePasazBodyLoadOffersOffer {
    
	    /// <summary>
	    /// id is a ushort, so a value above 65535, a negative one or a non-number makes the whole
	    /// file fail to deserialize rather than skipping the offer.
	    /// </summary>
	    private ushort idField;
    
	    /// <summary>
	    /// ean stays text, which keeps any leading zeros that a numeric type would drop.
	    /// </summary>
	    private string eanField;
    
	    private string nameField;
    
	    private string producerNameField;
    
	    private string producerCodeField;
    
	    private string categoryField;
    
	    private string urlField;
    
	    private string descriptionField;
    
	    /// <summary>
	    /// Markup inside description or shortDescription must be escaped or wrapped in CDATA, since
	    /// a string element that holds child elements cannot be read as text.
	    /// </summary>
	    private string shortDescriptionField;
    
	    private string[] imagesField;
    
	    private pasazEnvelopePasazBodyLoadOffersOfferVideos videosField;
    
	    /// <summary>
	    /// Prices come in as text, so parsing them and choosing a decimal separator are left to the
	    /// code that reads them.
	    /// </summary>
	    private pasazEnvelopePasazBodyLoadOffersOfferPrices pricesField;
    
	    private pasazEnvelopePasazBodyLoadOffersOfferSpecification specificationField;
    
	    private pasazEnvelopePasazBodyLoadOffersOfferAvailability availabilityField;
    
	    private pasazEnvelopePasazBodyLoadOffersOfferTags tagsField;
    
	    public ushort id {
	        get {
	            return this.idField;
	        }
	        set {
	            this.idField = value;
	        }
	    }
    
	    public string ean {
	        get {
	            return this.eanField;
	        }
	        set {
	            this.eanField = value;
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
    
	    public string producerName {
	        get {
	            return this.producerNameField;
	        }
	        set {
	            this.producerNameField = value;
	        }
	    }
    
	    public string producerCode {
	        get {
	            return this.producerCodeField;
	        }
	        set {
	            this.producerCodeField = value;
	        }
	    }
    
	    public string category {
	        get {
	            return this.categoryField;
	        }
	        set {
	            this.categoryField = value;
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
    
	    public string description {
	        get {
	            return this.descriptionField;
	        }
	        set {
	            this.descriptionField = value;
	        }
	    }
    
	    public string shortDescription {
	        get {
	            return this.shortDescriptionField;
	        }
	        set {
	            this.shortDescriptionField = value;
	        }
	    }
    
	    /// <summary>
	    /// Expects an images element with image children, one string each; without the wrapper the
	    /// array stays null, and IsNullable=false means no image is written as an xsi:nil element
	    /// when serialized.
	    /// </summary>
	    [System.Xml.Serialization.XmlArrayItemAttribute("image", IsNullable=false)]
	    public string[] images {
	        get {
	            return this.imagesField;
	        }
	        set {
	            this.imagesField = value;
	        }
	    }
    
	    public pasazEnvelopePasazBodyLoadOffersOfferVideos videos {
	        get {
	            return this.videosField;
	        }
	        set {
	            this.videosField = value;
	        }
	    }
    
	    public pasazEnvelopePasazBodyLoadOffersOfferPrices prices {
	        get {
	            return this.pricesField;
	        }
	        set {
	            this.pricesField = value;
	        }
	    }
    
	    public pasazEnvelopePasazBodyLoadOffersOfferSpecification specification {
	        get {
	            return this.specificationField;
	        }
	        set {
	            this.specificationField = value;
	        }
	    }
    
	    public pasazEnvelopePasazBodyLoadOffersOfferAvailability availability {
	        get {
	            return this.availabilityField;
	        }
	        set {
	            this.availabilityField = value;
	        }
	    }
    
	    public pasazEnvelopePasazBodyLoadOffersOfferTags tags {
	        get {
	            return this.tagsField;
	        }
	        set {
	            this.tagsField = value;
	        }
	    }
	}
}
