/*
 * Describes one product of the NatCom full feed for XmlSerializer, covering descriptions, HTML,
 * price, VAT, unit, stock, photos and brand, and NatComConnector.PrzetworzDuzyXML returns a list
 * of these. Element names are the lowercase property names unchanged. Only vat and stan are
 * converted during reading, so a bad value in either makes the whole file fail to deserialize,
 * while every other value is taken as text.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ixraLio.objekty.online.NatCom.DuzyXML;

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class xmlProdukt
{
    private string symbolField;
    private string symbol_dostawcyField;
    private string nazwaField;
    private string opisField;
    private string htmlField;

    /// <summary>
    /// The net price is left as a string, so its decimal separator and format are the caller's
    /// concern.
    /// </summary>
    private string cena_nettoField;

    /// <summary>
    /// vat is a byte, so it accepts integer rates from 0 to 255 only. Text such as 23.5, a negative
    /// number or an empty element makes deserialization throw.
    /// </summary>
    private byte vatField;

    private string jednostka_miaryField;

    /// <summary>
    /// Stock is an invariant-format decimal, so 4.5 reads but 4,5 fails, and an absent element
    /// gives 0.
    /// </summary>
    private decimal stanField;

    private List<string> zdjeciaField;

    private string ii_markaField;
    
    public string symbol {
        get {
            return this.symbolField;
        }
        set {
            this.symbolField = value;
        }
    }

    public string symbol_dostawcy {
        get {
            return this.symbol_dostawcyField;
        }
        set {
            this.symbol_dostawcyField = value;
        }
    }

    public string nazwa {
        get {
            return this.nazwaField;
        }
        set {
            this.nazwaField = value;
        }
    }

    public string opis {
        get {
            return this.opisField;
        }
        set {
            this.opisField = value;
        }
    }

    public string html {
        get {
            return this.htmlField;
        }
        set {
            this.htmlField = value;
        }
    }

    public string cena_netto {
        get {
            return this.cena_nettoField;
        }
        set {
            this.cena_nettoField = value;
        }
    }

    public byte vat {
        get {
            return this.vatField;
        }
        set {
            this.vatField = value;
        }
    }

    public string jednostka_miary {
        get {
            return this.jednostka_miaryField;
        }
        set {
            this.jednostka_miaryField = value;
        }
    }

    public decimal stan {
        get {
            return this.stanField;
        }
        set {
            this.stanField = value;
        }
    }

    /// <summary>
    /// Photos sit in a zdjecia wrapper as repeated zdjecie elements, and each one becomes one list
    /// entry.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItemAttribute("zdjecie", IsNullable=false)]
    public List<string> zdjecia {
        get {
            return this.zdjeciaField;
        }
        set {
            this.zdjeciaField = value;
        }
    }

    public string ii_marka {
        get {
            return this.ii_markaField;
        }
        set {
            this.ii_markaField = value;
        }
    }
}
