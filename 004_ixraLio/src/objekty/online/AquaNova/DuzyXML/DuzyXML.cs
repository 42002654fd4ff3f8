using System.Xml.Serialization;

namespace ixraLio.objekty.online.AquaNova.DuzyXML
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1079.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class produktyProdukt {
    
    private string nazwaField;
    
    private string symbolField;
    
    private decimal wagaField;
    
    private string opisField;
    
    private byte dostepnosc1Field;
    
    private decimal cena_hurt_bruttoField;
    
    private string cena_hurt_nettoField;
    
    private string zdjecieField;
    
    private produktyProduktZdjecia_pozostale zdjecia_pozostaleField;
    
    private string kategoriaField;
    
    private string EANField;

    /// <remarks/>
    public string EAN
    {
        get
        {
            return this.EANField;
        }
        set
        {
            this.EANField = value;
        }
    }

    /// <remarks/>
    public string nazwa
    {
        get
        {
            return this.nazwaField;
        }
        set
        {
            this.nazwaField = value;
        }
    }

    /// <remarks/>
    public string symbol
    {
        get
        {
            return this.symbolField;
        }
        set
        {
            this.symbolField = value;
        }
    }

    /// <remarks/>
    public decimal waga
    {
        get
        {
            return this.wagaField;
        }
        set
        {
            this.wagaField = value;
        }
    }

    /// <remarks/>
    public string opis
    {
        get
        {
            return this.opisField;
        }
        set
        {
            this.opisField = value;
        }
    }

    /// <remarks/>
    public byte dostepnosc1
    {
        get
        {
            return this.dostepnosc1Field;
        }
        set
        {
            this.dostepnosc1Field = value;
        }
    }

    /// <remarks/>
    public decimal cena_hurt_brutto
    {
        get
        {
            return this.cena_hurt_bruttoField;
        }
        set
        {
            this.cena_hurt_bruttoField = value;
        }
    }

    /// <remarks/>
    public string cena_hurt_netto
    {
        get
        {
            return this.cena_hurt_nettoField;
        }
        set
        {
            this.cena_hurt_nettoField = value;
        }
    }

    /// <remarks/>
    public string zdjecie
    {
        get
        {
            return this.zdjecieField;
        }
        set
        {
            this.zdjecieField = value;
        }
    }

    /// <remarks/>
    public produktyProduktZdjecia_pozostale zdjecia_pozostale
    {
        get
        {
            return this.zdjecia_pozostaleField;
        }
        set
        {
            this.zdjecia_pozostaleField = value;
        }
    }

    /// <remarks/>
    public string kategoria
    {
        get
        {
            return this.kategoriaField;
        }
        set
        {
            this.kategoriaField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1079.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class produktyProduktZdjecia_pozostale {
    
    private string images_url_2Field;
    
    private string images_url_3Field;
    
    private string images_url_4Field;
    
    private string images_url_5Field;
    
    private string images_url_6Field;
    
    private string images_url_7Field;
    
    private string images_url_8Field;
    
    private string images_url_9Field;

    /// <remarks/>
    public string images_url_2
    {
        get
        {
            return this.images_url_2Field;
        }
        set
        {
            this.images_url_2Field = value;
        }
    }

    /// <remarks/>
    public string images_url_3
    {
        get
        {
            return this.images_url_3Field;
        }
        set
        {
            this.images_url_3Field = value;
        }
    }

    /// <remarks/>
    public string images_url_4
    {
        get
        {
            return this.images_url_4Field;
        }
        set
        {
            this.images_url_4Field = value;
        }
    }

    /// <remarks/>
    public string images_url_5
    {
        get
        {
            return this.images_url_5Field;
        }
        set
        {
            this.images_url_5Field = value;
        }
    }

    /// <remarks/>
    public string images_url_6
    {
        get
        {
            return this.images_url_6Field;
        }
        set
        {
            this.images_url_6Field = value;
        }
    }

    /// <remarks/>
    public string images_url_7
    {
        get
        {
            return this.images_url_7Field;
        }
        set
        {
            this.images_url_7Field = value;
        }
    }

    /// <remarks/>
    public string images_url_8
    {
        get
        {
            return this.images_url_8Field;
        }
        set
        {
            this.images_url_8Field = value;
        }
    }

    /// <remarks/>
    public string images_url_9
    {
        get
        {
            return this.images_url_9Field;
        }
        set
        {
            this.images_url_9Field = value;
        }
    }
}
}
