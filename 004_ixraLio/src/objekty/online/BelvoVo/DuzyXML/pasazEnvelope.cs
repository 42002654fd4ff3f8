namespace ixraLio.objekty.online.BelvoVo.DuzyXML
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public partial class pasazEnvelope {
    
	    private pasazEnvelopePasazBody pasazBodyField;
    
	    public pasazEnvelopePasazBody pasazBody {
	        get {
	            return this.pasazBodyField;
	        }
	        set {
	            this.pasazBodyField = value;
	        }
	    }
	}
}
