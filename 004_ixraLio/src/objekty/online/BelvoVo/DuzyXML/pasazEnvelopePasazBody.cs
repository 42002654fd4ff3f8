namespace ixraLio.objekty.online.BelvoVo.DuzyXML
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public partial class pasazEnvelopePasazBody {
    
	    private pasazEnvelopePasazBodyLoadOffers loadOffersField;
    
	    public pasazEnvelopePasazBodyLoadOffers loadOffers {
	        get {
	            return this.loadOffersField;
	        }
	        set {
	            this.loadOffersField = value;
	        }
	    }
	}
}
