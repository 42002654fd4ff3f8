using System.Xml.Serialization;

namespace ixraLio.objekty.online.Aptel.DuzyXML
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1079.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class produkty {
    
    private produktyProdukt[] produktField;
    
    private string dataField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("produkt")]
    public produktyProdukt[] produkt {
        get {
            return this.produktField;
        }
        set {
            this.produktField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string data {
        get {
            return this.dataField;
        }
        set {
            this.dataField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1079.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class produktyProdukt {
    
    private int numerField;
    
    private string indeks_katalogowyField;
    
    private string indeks_handlowyField;
    
    private string nazwaField;
    
    private string opisField;
    
    private string zdjecieField;
    
    private string stanField;
    
    private string kod_kreskowyField;
    
    private string sciezka_kategoriiField;
    
    private string cena_tylko_nettoField;
    
    private string cena_netto_bezField;
    
    private string opis_tekstowyField;
    
    private string[] lista_zdjecField;
    
    private string cena_netto_przed_rabatemField;

    /// <remarks/>
    public int numer {
        get {
            return this.numerField;
        }
        set {
            this.numerField = value;
        }
    }
    
    /// <remarks/>
    public string indeks_katalogowy {
        get {
            return this.indeks_katalogowyField;
        }
        set {
            this.indeks_katalogowyField = value;
        }
    }
    
    /// <remarks/>
    public string indeks_handlowy {
        get {
            return this.indeks_handlowyField;
        }
        set {
            this.indeks_handlowyField = value;
        }
    }
    
    /// <remarks/>
    public string nazwa {
        get {
            return this.nazwaField;
        }
        set {
            this.nazwaField = value;
        }
    }
    
    /// <remarks/>
    public string opis {
        get {
            return this.opisField;
        }
        set {
            this.opisField = value;
        }
    }
    
    /// <remarks/>
    public string zdjecie {
        get {
            return this.zdjecieField;
        }
        set {
            this.zdjecieField = value;
        }
    }
    
    /// <remarks/>
    public string stan {
        get {
            return this.stanField;
        }
        set {
            this.stanField = value;
        }
    }
    
    /// <remarks/>
    public string kod_kreskowy {
        get {
            return this.kod_kreskowyField;
        }
        set {
            this.kod_kreskowyField = value;
        }
    }
    
    /// <remarks/>
    public string sciezka_kategorii {
        get {
            return this.sciezka_kategoriiField;
        }
        set {
            this.sciezka_kategoriiField = value;
        }
    }
    
    /// <remarks/>
    public string cena_tylko_netto {
        get {
            return this.cena_tylko_nettoField;
        }
        set {
            this.cena_tylko_nettoField = value;
        }
    }
    
    /// <remarks/>
    public string cena_netto_bez {
        get {
            return this.cena_netto_bezField;
        }
        set {
            this.cena_netto_bezField = value;
        }
    }
    
    /// <remarks/>
    public string opis_tekstowy {
        get {
            return this.opis_tekstowyField;
        }
        set {
            this.opis_tekstowyField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("zdjecie", IsNullable=false)]
    public string[] lista_zdjec {
        get {
            return this.lista_zdjecField;
        }
        set {
            this.lista_zdjecField = value;
        }
    }
    
    /// <remarks/>
    public string cena_netto_przed_rabatem {
        get {
            return this.cena_netto_przed_rabatemField;
        }
        set {
            this.cena_netto_przed_rabatemField = value;
        }
    }
}
}
