/*
 * Maps the size element under specification, with child elements product, collectivePackage and
 * unitPackages.
 */
namespace ixraLio.objekty.online.BelvoVo.DuzyXML
{
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public partial class pasazEnvelopePasazBodyLoadOffersOfferSpecificationSize {
    
	    private pasazEnvelopePasazBodyLoadOffersOfferSpecificationSizeProduct productField;
    
	    private pasazEnvelopePasazBodyLoadOffersOfferSpecificationSizeCollectivePackage collectivePackageField;
    
	    /// <summary>
	    /// unitPackages is typed as object, so it gets no typed class. Code that reads it must
	    /// check the runtime type of whatever the serializer loaded, and it is null when the
	    /// element is absent.
	    /// </summary>
	    private object unitPackagesField;
    
	    public pasazEnvelopePasazBodyLoadOffersOfferSpecificationSizeProduct product {
	        get {
	            return this.productField;
	        }
	        set {
	            this.productField = value;
	        }
	    }
    
	    public pasazEnvelopePasazBodyLoadOffersOfferSpecificationSizeCollectivePackage collectivePackage {
	        get {
	            return this.collectivePackageField;
	        }
	        set {
	            this.collectivePackageField = value;
	        }
	    }
    
	    public object unitPackages {
	        get {
	            return this.unitPackagesField;
	        }
	        set {
	            this.unitPackagesField = value;
	        }
	    }
	}
}
