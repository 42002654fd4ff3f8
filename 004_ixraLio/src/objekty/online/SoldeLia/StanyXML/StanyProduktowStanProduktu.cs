/*
 * Maps one stock entry for XmlSerializer: Indeks as text, Stan_mag as an invariant-culture decimal
 * that defaults to 0 when absent.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.SoldeLia.StanyXML
{
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class StanyProduktowStanProduktu {
    
    private string indeksField;
    
    private decimal stan_magField;
    
    private string magazyn_nazwaField;
    
    public string Indeks {
        get {
            return this.indeksField;
        }
        set {
            this.indeksField = value;
        }
    }
    
    public decimal Stan_mag {
        get {
            return this.stan_magField;
        }
        set {
            this.stan_magField = value;
        }
    }
    
    /// <summary>
    /// Lowercase unlike its siblings, so it only binds to an element spelled magazyn_nazwa exactly.
    /// </summary>
    public string magazyn_nazwa {
        get {
            return this.magazyn_nazwaField;
        }
        set {
            this.magazyn_nazwaField = value;
        }
    }
}
}
