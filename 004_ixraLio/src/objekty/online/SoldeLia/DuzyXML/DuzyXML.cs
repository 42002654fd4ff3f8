/*
 * Holds one product record in the shape XmlSerializer reads and writes. ProduktyProdukt carries
 * text fields, two repeated lists and a nested ProduktyProduktParametry whose members map
 * one-to-one onto child elements. On deserialization each public property is filled from the child
 * element with exactly its name (case-sensitive), so renaming a property changes the XML it
 * accepts. An absent string element stays null and an absent decimal element stays 0. Only
 * Waga_netto and Waga_brutto are parsed as numbers; every other leaf value is kept as raw text,
 * and no property checks its input.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.SoldeLia.DuzyXML
{
/// <summary>
/// AnonymousType=true makes the serializer treat this as a type declared inline in its parent
/// element, so the class name never appears in the XML; the element name comes from the member or
/// root that refers to it.
/// </summary>
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ProduktyProdukt {
    
    /// <summary>
    /// XmlSerializer ignores private fields and works only through the public properties below, so
    /// these backing fields are touched only via their getters and setters.
    /// </summary>
    private string indeksField;
    
    private string nazwaField;
    
    private string symbolField;
    
    private string eanField;
    
    private string jednostkaField;
    
    private string vatField;
    
    private string producentField;
    
    private string grupa_asortymentowaField;
    
    private ProduktyProduktLink_do_zdjecia[] linki_do_zdjecField;
    
    private string[] kategorieField;
    
    private ProduktyProduktParametry parametryField;
    
    /// <summary>
    /// Read from and written to an element named exactly Indeks; a missing element leaves null, and
    /// an empty element gives an empty string.
    /// </summary>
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
    
    public string Symbol {
        get {
            return this.symbolField;
        }
        set {
            this.symbolField = value;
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
    
    public string Jednostka {
        get {
            return this.jednostkaField;
        }
        set {
            this.jednostkaField = value;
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
    
    public string Producent {
        get {
            return this.producentField;
        }
        set {
            this.producentField = value;
        }
    }
    
    public string Grupa_asortymentowa {
        get {
            return this.grupa_asortymentowaField;
        }
        set {
            this.grupa_asortymentowaField = value;
        }
    }
    
    /// <summary>
    /// Serialized as a wrapper element Linki_do_zdjec with one Link_do_zdjecia child per item; an
    /// absent wrapper leaves null, an empty wrapper gives a zero-length array, and IsNullable=false
    /// makes null entries get skipped on write instead of emitted with xsi:nil.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItemAttribute("Link_do_zdjecia", IsNullable=false)]
    public ProduktyProduktLink_do_zdjecia[] Linki_do_zdjec {
        get {
            return this.linki_do_zdjecField;
        }
        set {
            this.linki_do_zdjecField = value;
        }
    }
    
    /// <summary>
    /// Same wrapper pattern as Linki_do_zdjec, with each string in its own Kategoria child; a
    /// Kategorie element holding two Kategoria children yields a two-item array.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItemAttribute("Kategoria", IsNullable=false)]
    public string[] Kategorie {
        get {
            return this.kategorieField;
        }
        set {
            this.kategorieField = value;
        }
    }
    
    /// <summary>
    /// Stays null when the XML has no Parametry element, so callers must check it before reading
    /// weights or other parameters.
    /// </summary>
    public ProduktyProduktParametry Parametry {
        get {
            return this.parametryField;
        }
        set {
            this.parametryField = value;
        }
    }
}

/// <summary>
/// Also an anonymous type, so it is only reachable as the Parametry child of a product and has no
/// standalone XML type name.
/// </summary>
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ProduktyProduktParametry {
    
    private string opisField;
    
    /// <summary>
    /// Parsed with XmlConvert rules (invariant culture), so "1.25" reads as 1.25 while "1,25" or
    /// other non-numeric text makes Deserialize throw InvalidOperationException; a missing element
    /// reads as 0, indistinguishable from an explicit zero.
    /// </summary>
    private decimal waga_nettoField;
    
    /// <summary>
    /// Same parsing and default as Waga_netto; no relation between the two weights is enforced.
    /// </summary>
    private decimal waga_bruttoField;
    
    private string pochodzenieField;
    
    /// <summary>
    /// Kept as text rather than bool, so values such as true, 1 or any other wording pass through
    /// unchanged and need interpreting by the caller.
    /// </summary>
    private string bioField;
    
    private string bezglutenowyField;
    
    private string bezlaktozowyField;
    
    private string wegetarianskiField;
    
    private string weganskiField;
    
    private string bez_cukruField;
    
    private string naturalnyField;
    
    private string wartosc_odzywczaField;
    
    /// <summary>
    /// Stored as strings, so amounts and units arrive exactly as written and never cause a parse
    /// failure, unlike the two decimal weights.
    /// </summary>
    private string bialkoField;
    
    private string weglowadanyField;
    
    private string cukryField;
    
    private string tluszczField;
    
    private string kwasyField;
    
    private string blonnikField;
    
    private string solField;
    
    private string uwagi_czerwoneField;
    
    /// <summary>
    /// Text, not a number, even though it could hold a count; convert and validate before doing
    /// arithmetic with it.
    /// </summary>
    private string ilosc_w_opak_zbiorczymField;
    
    private string pkwiuField;
    
    private string warunki_przechowywaniaField;
    
    private string skladField;
    
    private string mozliwe_alergenyField;
    
    private string alergenyField;
    
    public string Opis {
        get {
            return this.opisField;
        }
        set {
            this.opisField = value;
        }
    }
    
    public decimal Waga_netto {
        get {
            return this.waga_nettoField;
        }
        set {
            this.waga_nettoField = value;
        }
    }
    
    public decimal Waga_brutto {
        get {
            return this.waga_bruttoField;
        }
        set {
            this.waga_bruttoField = value;
        }
    }
    
    public string Pochodzenie {
        get {
            return this.pochodzenieField;
        }
        set {
            this.pochodzenieField = value;
        }
    }
    
    public string Bio {
        get {
            return this.bioField;
        }
        set {
            this.bioField = value;
        }
    }
    
    public string Bezglutenowy {
        get {
            return this.bezglutenowyField;
        }
        set {
            this.bezglutenowyField = value;
        }
    }
    
    public string Bezlaktozowy {
        get {
            return this.bezlaktozowyField;
        }
        set {
            this.bezlaktozowyField = value;
        }
    }
    
    public string Wegetarianski {
        get {
            return this.wegetarianskiField;
        }
        set {
            this.wegetarianskiField = value;
        }
    }
    
    public string Weganski {
        get {
            return this.weganskiField;
        }
        set {
            this.weganskiField = value;
        }
    }
    
    public string Bez_cukru {
        get {
            return this.bez_cukruField;
        }
        set {
            this.bez_cukruField = value;
        }
    }
    
    public string Naturalny {
        get {
            return this.naturalnyField;
        }
        set {
            this.naturalnyField = value;
        }
    }
    
    public string Wartosc_odzywcza {
        get {
            return this.wartosc_odzywczaField;
        }
        set {
            this.wartosc_odzywczaField = value;
        }
    }
    
    public string Bialko {
        get {
            return this.bialkoField;
        }
        set {
            this.bialkoField = value;
        }
    }
    
    public string Weglowadany {
        get {
            return this.weglowadanyField;
        }
        set {
            this.weglowadanyField = value;
        }
    }
    
    public string Cukry {
        get {
            return this.cukryField;
        }
        set {
            this.cukryField = value;
        }
    }
    
    public string Tluszcz {
        get {
            return this.tluszczField;
        }
        set {
            this.tluszczField = value;
        }
    }
    
    public string Kwasy {
        get {
            return this.kwasyField;
        }
        set {
            this.kwasyField = value;
        }
    }
    
    public string Blonnik {
        get {
            return this.blonnikField;
        }
        set {
            this.blonnikField = value;
        }
    }
    
    public string Sol {
        get {
            return this.solField;
        }
        set {
            this.solField = value;
        }
    }
    
    public string Uwagi_czerwone {
        get {
            return this.uwagi_czerwoneField;
        }
        set {
            this.uwagi_czerwoneField = value;
        }
    }
    
    public string Ilosc_w_opak_zbiorczym {
        get {
            return this.ilosc_w_opak_zbiorczymField;
        }
        set {
            this.ilosc_w_opak_zbiorczymField = value;
        }
    }
    
    public string Pkwiu {
        get {
            return this.pkwiuField;
        }
        set {
            this.pkwiuField = value;
        }
    }
    
    public string Warunki_przechowywania {
        get {
            return this.warunki_przechowywaniaField;
        }
        set {
            this.warunki_przechowywaniaField = value;
        }
    }
    
    public string Sklad {
        get {
            return this.skladField;
        }
        set {
            this.skladField = value;
        }
    }
    
    public string Mozliwe_alergeny {
        get {
            return this.mozliwe_alergenyField;
        }
        set {
            this.mozliwe_alergenyField = value;
        }
    }
    
    public string Alergeny {
        get {
            return this.alergenyField;
        }
        set {
            this.alergenyField = value;
        }
    }
}
}
