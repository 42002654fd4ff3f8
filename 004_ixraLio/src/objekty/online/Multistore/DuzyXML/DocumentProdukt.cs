/*
 * Maps one product element of the Multistore XML feed for XmlSerializer, and MultistoreConnector
 * reads the Produkt items of a Document as instances of this class. No element names are
 * overridden, so each public property name, with its exact casing, is the XML element name it
 * binds to. Most values are kept as strings, so purchase price, stock and VAT text reach callers
 * unparsed, while the two decimal members are converted during reading.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ixraLio.objekty.online.Multistore.DuzyXML;

[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class DocumentProdukt {
    private string markaField;

    private string indeksField;

    private string nazwaField;

    private string eanField;

    private string typField;

    private string kategoriaField;

    private string stan_magField;

    /// <summary>
    /// The purchase price stays a string, and its property is lowercase, so it binds to a lowercase
    /// cena_zakupu element while its neighbours are capitalized.
    /// </summary>
    private string cena_zakupuField;

    /// <summary>
    /// Decimals are read in XmlConvert's culture-invariant format: 12.50 deserializes, but 12,50 or
    /// an empty element makes the whole deserialization throw. An absent element leaves 0.
    /// </summary>
    private decimal cena_z_cennikaField;

    private string vatField;

    /// <summary>
    /// The three dimension members are declared as object, so no numeric type is imposed on their
    /// content.
    /// </summary>
    private object szt_dlugoscField;

    private object szt_szerokoscField;

    private object szt_wysokoscField;

    /// <summary>
    /// Gross weight follows the same invariant decimal rule as Cena_z_cennika, and a missing
    /// element leaves 0.
    /// </summary>
    private decimal szt_waga_bruttoField;

    private System.Collections.Generic.List<string> linki_do_zdjecField;

    private string opisField;

    public string Marka {
        get {
            return this.markaField;
        }
        set {
            this.markaField = value;
        }
    }

    public string Indeks {
        get {
            return this.indeksField;
        }
        set {
            this.indeksField = value;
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

    public string Ean {
        get {
            return this.eanField;
        }
        set {
            this.eanField = value;
        }
    }

    public string Typ {
        get {
            return this.typField;
        }
        set {
            this.typField = value;
        }
    }

    public string Kategoria {
        get {
            return this.kategoriaField;
        }
        set {
            this.kategoriaField = value;
        }
    }

    public string Stan_mag {
        get {
            return this.stan_magField;
        }
        set {
            this.stan_magField = value;
        }
    }

    public string cena_zakupu {
        get {
            return this.cena_zakupuField;
        }
        set {
            this.cena_zakupuField = value;
        }
    }

    public decimal Cena_z_cennika {
        get {
            return this.cena_z_cennikaField;
        }
        set {
            this.cena_z_cennikaField = value;
        }
    }

    public string Vat {
        get {
            return this.vatField;
        }
        set {
            this.vatField = value;
        }
    }

    public object Szt_dlugosc {
        get {
            return this.szt_dlugoscField;
        }
        set {
            this.szt_dlugoscField = value;
        }
    }

    public object Szt_szerokosc {
        get {
            return this.szt_szerokoscField;
        }
        set {
            this.szt_szerokoscField = value;
        }
    }

    public object Szt_wysokosc {
        get {
            return this.szt_wysokoscField;
        }
        set {
            this.szt_wysokoscField = value;
        }
    }

    public decimal Szt_waga_brutto {
        get {
            return this.szt_waga_bruttoField;
        }
        set {
            this.szt_waga_bruttoField = value;
        }
    }

    /// <summary>
    /// The list binds to a linki_do_zdjec wrapper element whose link_do_zdjecia children become the
    /// strings. The backing field has no initializer, so it is null until set.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItemAttribute("link_do_zdjecia", IsNullable=false)]
    public System.Collections.Generic.List<string> linki_do_zdjec {
        get {
            return this.linki_do_zdjecField;
        }
        set {
            this.linki_do_zdjecField = value;
        }
    }

    /// <summary>
    /// The property name is lowercase, so the description element must be named opis in lowercase.
    /// </summary>
    public string opis {
        get {
            return this.opisField;
        }
        set {
            this.opisField = value;
        }
    }
}
