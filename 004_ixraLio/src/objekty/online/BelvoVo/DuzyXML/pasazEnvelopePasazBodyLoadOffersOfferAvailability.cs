/*
 * Maps the availability element of an offer; text, numerical, quantity and standardDeliveryDays
 * are child elements read by their exact names.
 */
namespace ixraLio.objekty.online.BelvoVo.DuzyXML
{
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public partial class pasazEnvelopePasazBodyLoadOffersOfferAvailability {
    
	    private string textField;
    
	    /// <summary>
	    /// A byte holds only 0 to 255, so any other value or a non-integer makes the whole feed
	    /// fail to deserialize.
	    /// </summary>
	    private byte numericalField;
    
	    /// <summary>
	    /// quantity and standardDeliveryDays stay strings, so blank or non-numeric values load
	    /// without error and must be parsed by the reader.
	    /// </summary>
	    private string quantityField;
    
	    private string standardDeliveryDaysField;
    
	    public string text {
	        get {
	            return this.textField;
	        }
	        set {
	            this.textField = value;
	        }
	    }
    
	    public byte numerical {
	        get {
	            return this.numericalField;
	        }
	        set {
	            this.numericalField = value;
	        }
	    }
    
	    public string quantity {
	        get {
	            return this.quantityField;
	        }
	        set {
	            this.quantityField = value;
	        }
	    }
    
	    public string standardDeliveryDays {
	        get {
	            return this.standardDeliveryDaysField;
	        }
	        set {
	            this.standardDeliveryDaysField = value;
	        }
	    }
	}
}
