/*
 * Describes a product feed as plain classes read and written with XmlSerializer, plus a separate
 * Compatibility record of optional brand, type and model ids with their names. produkty is the
 * root and holds lists of kategoria, producent and produkt, and each produkt nests its zdjecie
 * pictures, atrybut entries and produktKategoria links. Properties marked XmlAttribute map to XML
 * attributes, and the rest become child elements named after the property. Prices, VAT rates and
 * quantities stay as text, so any parsing is left to the code that uses these objects. Every
 * string starts empty and every list starts as an empty list, so a missing element leaves an empty
 * value rather than null.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using Telerik.WinControls;

namespace ixraLio.objekty.SchematyXML.emo.duzyXML
{
  /// <summary>
  /// The ids are nullable, so an unset brand, type or model can be told apart from an id of 0.
  /// </summary>
  public class Compatibility
  {
    public int? BrandId { get; set; }
    public int? TypeId { get; set; }
    public int? ModelId { get; set; }

    public string BrandName { get; set; }
    public string TypeName { get; set; }
    public string ModelName { get; set; }
  }

  /// <summary>
  /// Links a product to one category by id and name, both written as the id and nazwa attributes of
  /// its element.
  /// </summary>
  [Serializable()]
  public class produktKategoria
  {
    [XmlAttribute("id")]
    public string Id
    {
      get { return id; }
      set { id = value; }
    }

    [XmlAttribute("nazwa")]
    public string Nazwa
    {
      get { return nazwa; }
      set { nazwa = value; }
    }

    private string id = string.Empty;
    private string nazwa = string.Empty;
  }

  /// <summary>
  /// One product attribute in which every field, quantity and price included, is a string
  /// attribute, so an empty value means the attribute was absent or blank.
  /// </summary>
  [Serializable()]
  public class atrybut
  {
    [XmlAttribute("nazwa")]
    public string Nazwa
    {
      get { return nazwa; }
      set { nazwa = value; }
    }

    [XmlAttribute("wartosc")]
    public string Wartosc
    {
      get { return wartosc; }
      set { wartosc = value; }
    }

    [XmlAttribute("nazwa2")]
    public string Nazwa2
    {
      get { return nazwa2; }
      set { nazwa2 = value; }
    }

    [XmlAttribute("wartosc2")]
    public string Wartosc2
    {
      get { return wartosc2; }
      set { wartosc2 = value; }
    }

    [XmlAttribute("ilosc")]
    public string Ilosc
    {
      get { return ilosc; }
      set { ilosc = value; }
    }

    [XmlAttribute("cena")]
    public string Cena
    {
      get { return cena; }
      set { cena = value; }
    }

    private string nazwa = string.Empty;
    private string wartosc = string.Empty;
    private string nazwa2 = string.Empty;
    private string wartosc2 = string.Empty;
    private string ilosc = string.Empty;
    private string cena = string.Empty;
  }

  /// <summary>
  /// Has no XML attribute mappings, so its fields become child elements; Rodzic and Poziom stay as
  /// text, and nothing here resolves a parent into another kategoria object.
  /// </summary>
  public class kategoria
  {
    public string Id
    {
      get { return id; }
      set { id = value; }
    }

    public string Rodzic
    {
      get { return rodzic; }
      set { rodzic = value; }
    }

    public string Poziom
    {
      get { return poziom; }
      set { poziom = value; }
    }

    public string Nazwa
    {
      get { return nazwa; }
      set { nazwa = value; }
    }

    private string id = string.Empty;
    private string rodzic = string.Empty;
    private string poziom = string.Empty;
    private string nazwa = string.Empty;
  }

  public class producent
  {
    public string Id
    {
      get { return id; }
      set { id = value; }
    }

    public string Nazwa
    {
      get { return nazwa; }
      set { nazwa = value; }
    }

    private string id = string.Empty;
    private string nazwa = string.Empty;
  }

  /// <summary>
  /// Every property becomes a child element named after the property, and the list properties start
  /// empty, so callers can add to them without a null check.
  /// </summary>
  [Serializable()]
  public class produkt
  {
    public string Id
    {
      get { return id; }
      set { id = value; }
    }

    public string Kod
    {
      get { return kod; }
      set { kod = value; }
    }

    public string Nazwa
    {
      get { return nazwa; }
      set { nazwa = value; }
    }

    public string Opis
    {
      get { return opis; }
      set { opis = value; }
    }

    public string EAN
    {
      get { return ean; }
      set { ean = value; }
    }

    /// <summary>
    /// Holds bare integer category ids, while ProduktKategorie carries id and name pairs.
    /// </summary>
    public List<int> Kategorie
    {
      get { return kategorie; }
      set { kategorie = value; }
    }

    public string Producent
    {
      get { return producent; }
      set { producent = value; }
    }

    public string CenaSRP
    {
      get { return cenaSRP; }
      set { cenaSRP = value; }
    }

    public string Cena
    {
      get { return cena; }
      set { cena = value; }
    }

    public string Vat
    {
      get { return vat; }
      set { vat = value; }
    }

    public string Ilosc
    {
      get { return ilosc; }
      set { ilosc = value; }
    }

    public string DostepnoscTekst
    {
      get { return dostepnoscTekst; }
      set { dostepnoscTekst = value; }
    }

    public List<zdjecie> Zdjecia
    {
      get { return zdjecia; }
      set { zdjecia = value; }
    }

    public List<atrybut> Atrybuty
    {
      get { return atrybut; }
      set { atrybut = value; }
    }

    public List<produktKategoria> ProduktKategorie
    {
      get { return produktKategorie; }
      set { produktKategorie = value; }
    }

    private string id = string.Empty;
    private string kod = string.Empty;
    private string nazwa = string.Empty;
    private string opis = string.Empty;
    private string ean = string.Empty;
    private List<int> kategorie = new List<int>();
    private string producent = string.Empty;
    private string cenaSRP = string.Empty;
    private string cena = string.Empty;
    private string vat = string.Empty;
    private string ilosc = string.Empty;
    private string dostepnoscTekst = string.Empty;
    private List<zdjecie> zdjecia = new List<zdjecie>();
    private List<atrybut> atrybut = new List<atrybut>();
    private List<produktKategoria> produktKategorie = new List<produktKategoria>();
  }

  /// <summary>
  /// Each ArrayList declares its item type, so XmlSerializer knows which class to build for each
  /// child element. Categories and producers are wrapped in the named kategorie and producenci
  /// elements, while the product list keeps the default wrapper named after the Produkt property.
  /// </summary>
  [Serializable()]
  public class produkty
  {
    [XmlArray("kategorie")]
    [XmlArrayItem("kategoria", Type = typeof(kategoria))]
    public ArrayList Kategorie
    {
      get { return kategorie; }
      set { kategorie.Add(value); }
    }

    [XmlArray("producenci")]
    [XmlArrayItem("producent", Type = typeof(producent))]
    public ArrayList Producenci
    {
      get { return producenci; }
      set { producenci.Add(value); }
    }

    [XmlArrayItem("produkt", Type = typeof(produkt))]
    public ArrayList Produkt
    {
      get { return produkt; }
      set { produkt.Add(value); }
    }
    private ArrayList kategorie = new ArrayList();
    private ArrayList producenci = new ArrayList();
    private ArrayList produkt = new ArrayList();
  }

  /// <summary>
  /// Domyslne is kept exactly as the attribute text and is not turned into a bool.
  /// </summary>
  [Serializable()]
  public class zdjecie
  {
    [XmlAttribute("url")]
    public string Url
    {
      get { return url; }
      set { url = value; }
    }

    [XmlAttribute("domyslne")]
    public string Domyslne
    {
      get { return domyslne; }
      set { domyslne = value; }
    }

    private string url = string.Empty;
    private string domyslne = string.Empty;
  }
}
