/*
 * Maps the specification element of an offer. size and weight are nested elements with their own
 * classes, while paletteQuantity and PCB are plain text.
 */
namespace ixraLio.objekty.online.BelvoVo.DuzyXML
{
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public partial class pasazEnvelopePasazBodyLoadOffersOfferSpecification {
    
	    private pasazEnvelopePasazBodyLoadOffersOfferSpecificationSize sizeField;
    
	    private pasazEnvelopePasazBodyLoadOffersOfferSpecificationWeight weightField;
    
	    /// <summary>
	    /// paletteQuantity is a string, so an empty or non-numeric value loads without error.
	    /// </summary>
	    private string paletteQuantityField;
    
	    private string pCBField;
    
	    public pasazEnvelopePasazBodyLoadOffersOfferSpecificationSize size {
	        get {
	            return this.sizeField;
	        }
	        set {
	            this.sizeField = value;
	        }
	    }
    
	    public pasazEnvelopePasazBodyLoadOffersOfferSpecificationWeight weight {
	        get {
	            return this.weightField;
	        }
	        set {
	            this.weightField = value;
	        }
	    }
    
	    public string paletteQuantity {
	        get {
	            return this.paletteQuantityField;
	        }
	        set {
	            this.paletteQuantityField = value;
	        }
	    }
    
	    /// <summary>
	    /// The element name comes from the property, so the feed must spell it PCB in capitals; the
	    /// name of the backing field plays no part in matching.
	    /// </summary>
	    public string PCB {
	        get {
	            return this.pCBField;
	        }
	        set {
	            this.pCBField = value;
	        }
	    }
	}
}
