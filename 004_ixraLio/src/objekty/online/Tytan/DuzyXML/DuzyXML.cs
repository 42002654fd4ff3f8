/*
 * Holds XML-serializable types for the large Tytan product file, which TytanConnector reads
 * through ConversionHelper.XMLToObject into Plik and then its Towary array. PlikTowar describes
 * one product, with its symbol, name, VAT rate and nested groups such as devices, membership,
 * characteristics, custom fields, warehouses and prices. PlikTowarMagazynyMagazyn is one warehouse
 * entry inside that warehouse group. With no XmlElement attributes, each property name is also the
 * element name expected in the XML, so renaming a property changes what is read.
 */
using System.Xml;
using System.Xml.Serialization;
using System;

namespace ixraLio.objekty.online.Tytan.DuzyXML
{
/// <summary>
/// One warehouse entry in a product's warehouse list, giving its name, a main-warehouse flag and an
/// availability text.
/// </summary>
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class PlikTowarMagazynyMagazyn {
    
    private string nazwaField;
    
    /// <summary>
    /// Stored as a byte, so the element must hold a whole number from 0 to 255 or deserialization
    /// fails.
    /// </summary>
    private byte magazynGlownyField;
    
    private string stanDostepnoscField;
    
    public string Nazwa {
        get {
            return this.nazwaField;
        }
        set {
            this.nazwaField = value;
        }
    }
    
    public byte MagazynGlowny {
        get {
            return this.magazynGlownyField;
        }
        set {
            this.magazynGlownyField = value;
        }
    }
    
    /// <summary>
    /// Availability is kept as text, not as a number, so any value in the file is accepted.
    /// </summary>
    public string StanDostepnosc {
        get {
            return this.stanDostepnoscField;
        }
        set {
            this.stanDostepnoscField = value;
        }
    }
}

/// <summary>
/// One product from the file; TytanConnector.PrzetworzProduktyDuzy returns a list of these.
/// </summary>
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class PlikTowar {
    
    private string symbolField;
    
    private string nazwaField;
    
    /// <summary>
    /// The VAT rate is a string, so no numeric format is checked when reading.
    /// </summary>
    private string stawkaVatField;
    
    private PlikTowarUrzadzenia urzadzeniaField;
    
    private PlikTowarPrzynaleznosc przynaleznoscField;
    
    private PlikTowarCharakterystyka charakterystykaField;
    
    private PlikTowarPolaWlasne polaWlasneField;
    
    /// <summary>
    /// Elements missing from the XML leave these nested groups null, so callers have to check them
    /// before use.
    /// </summary>
    private PlikTowarMagazyny magazynyField;
    
    private PlikTowarCeny cenyField;
    
    public string Symbol {
        get {
            return this.symbolField;
        }
        set {
            this.symbolField = value;
        }
    }
    
    public string Nazwa {
        get {
            return this.nazwaField;
        }
        set {
            this.nazwaField = value;
        }
    }
    
    public string StawkaVat {
        get {
            return this.stawkaVatField;
        }
        set {
            this.stawkaVatField = value;
        }
    }
    
    public PlikTowarUrzadzenia Urzadzenia {
        get {
            return this.urzadzeniaField;
        }
        set {
            this.urzadzeniaField = value;
        }
    }
    
    public PlikTowarPrzynaleznosc Przynaleznosc {
        get {
            return this.przynaleznoscField;
        }
        set {
            this.przynaleznoscField = value;
        }
    }
    
    public PlikTowarCharakterystyka Charakterystyka {
        get {
            return this.charakterystykaField;
        }
        set {
            this.charakterystykaField = value;
        }
    }
    
    public PlikTowarPolaWlasne PolaWlasne {
        get {
            return this.polaWlasneField;
        }
        set {
            this.polaWlasneField = value;
        }
    }
    
    public PlikTowarMagazyny Magazyny {
        get {
            return this.magazynyField;
        }
        set {
            this.magazynyField = value;
        }
    }
    
    public PlikTowarCeny Ceny {
        get {
            return this.cenyField;
        }
        set {
            this.cenyField = value;
        }
    }
}
}
