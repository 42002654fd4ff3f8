namespace ixraLio.AtomApiService {
    
    
    /// <summary>
    /// Credentials that every AtomApiServicePortType operation sends first.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.SoapTypeAttribute(Namespace="http://schema.example.com")]
    public partial class auth {
        
        public string login { get; set; }
        
        public string password { get; set; }
    }
    
    /// <summary>
    /// The XML payload of the Set and Update operations.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.SoapTypeAttribute(Namespace="http://schema.example.com")]
    public partial class message {
        
        public string xml { get; set; }
    }
    
    /// <summary>
    /// The image size filter of GetProducts; callers send null.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.SoapTypeAttribute(Namespace="http://schema.example.com")]
    public partial class imagesize {
    }
}
