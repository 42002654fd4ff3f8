namespace ixraLio.objekty.online.BelvoVo.DuzyXML
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public partial class pasazEnvelopePasazBodyLoadOffers {
    
	    private pasazEnvelopePasazBodyLoadOffersOffer[] offersField;
    
		[System.Xml.Serialization.XmlArrayItemAttribute("offer", IsNullable=false)]
	    public pasazEnvelopePasazBodyLoadOffersOffer[] offers {
	        get {
	            return this.offersField;
	        }
	        set {
	            this.offersField = value;
	        }
	    }
	}
}
