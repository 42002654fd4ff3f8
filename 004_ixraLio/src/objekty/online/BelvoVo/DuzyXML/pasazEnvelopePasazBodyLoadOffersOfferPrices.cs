/*
 * Maps the prices element of an offer into four strings, for regular and promotional retail
 * prices, each gross and net.
 */
namespace ixraLio.objekty.online.BelvoVo.DuzyXML
{
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public partial class pasazEnvelopePasazBodyLoadOffersOfferPrices {
    
	    /// <summary>
	    /// Values are kept exactly as written in the feed, with no culture-specific parsing at
	    /// load, so a comma or a dot used as the decimal separator survives unchanged.
	    /// </summary>
	    private string retailPriceGrossField;
    
	    private string retailPriceNetField;
    
	    /// <summary>
	    /// The promotional elements use all-lowercase names and XML names are case-sensitive, so an
	    /// element spelled retailPromoGross would be ignored and this field would stay null.
	    /// </summary>
	    private string retailpromogrossField;
    
	    private string retailpromonetField;
    
	    public string retailPriceGross {
	        get {
	            return this.retailPriceGrossField;
	        }
	        set {
	            this.retailPriceGrossField = value;
	        }
	    }
    
	    public string retailPriceNet {
	        get {
	            return this.retailPriceNetField;
	        }
	        set {
	            this.retailPriceNetField = value;
	        }
	    }
    
	    public string retailpromogross {
	        get {
	            return this.retailpromogrossField;
	        }
	        set {
	            this.retailpromogrossField = value;
	        }
	    }
    
	    public string retailpromonet {
	        get {
	            return this.retailpromonetField;
	        }
	        set {
	            this.retailpromonetField = value;
	        }
	    }
	}
}
