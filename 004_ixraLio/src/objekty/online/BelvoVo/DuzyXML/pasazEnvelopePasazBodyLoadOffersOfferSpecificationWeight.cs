/*
 * Maps the weight element under specification into four text values: product, collectivePackage,
 * unitPackage and userMax.
 */
namespace ixraLio.objekty.online.BelvoVo.DuzyXML
{
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public partial class pasazEnvelopePasazBodyLoadOffersOfferSpecificationWeight {
    
	    /// <summary>
	    /// No unit is given and nothing is parsed at load, so numeric conversion, empty values and
	    /// decimal separators are left to the reader.
	    /// </summary>
	    private string productField;
    
	    private string collectivePackageField;
    
	    /// <summary>
	    /// unitPackage is singular here while the size element uses unitPackages, so each of the
	    /// two child names must be matched on its own.
	    /// </summary>
	    private string unitPackageField;
    
	    private string userMaxField;
    
	    public string product {
	        get {
	            return this.productField;
	        }
	        set {
	            this.productField = value;
	        }
	    }
    
	    public string collectivePackage {
	        get {
	            return this.collectivePackageField;
	        }
	        set {
	            this.collectivePackageField = value;
	        }
	    }
    
	    public string unitPackage {
	        get {
	            return this.unitPackageField;
	        }
	        set {
	            this.unitPackageField = value;
	        }
	    }
    
	    public string userMax {
	        get {
	            return this.userMaxField;
	        }
	        set {
	            this.userMaxField = value;
	        }
	    }
	}
}
