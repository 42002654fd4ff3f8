/*
 * XmlSerializer mapping for the supplier's full product XML, consumed by
 * BossofToysConnector.PrzetworzDuzyXML. The document root is Root, whose Data element wraps one
 * Record element per product, and each Record's child elements map by name onto RootRecord
 * properties. Most fields stay strings, three are decimals, two are bytes and five are untyped
 * objects. The declared type decides whether an odd value makes the whole deserialization fail or
 * passes through unchanged.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.BossofToys.Products {

  [Serializable]
  [DesignerCategory("code")]
  [XmlType(AnonymousType = true)]
  [XmlRoot(Namespace = "", IsNullable = false)]
  public class Root {

    private RootRecord[] dataField;

    /// <summary>
    /// XmlArrayItem makes Data a wrapper element whose children are Record elements; Record items
    /// are not nullable, so none are emitted with xsi:nil when serializing.
    /// </summary>
    [XmlArrayItem("Record", IsNullable = false)]
    public RootRecord[] Data {
      get {
        return this.dataField;
      }
      set {
        this.dataField = value;
      }
    }
  }

  /// <summary>
  /// One product record. Element names must match property names exactly, including case and
  /// underscores. A missing element leaves a string null and a numeric field at 0, while an empty
  /// string element yields an empty string.
  /// </summary>
  [Serializable]
  [DesignerCategory("code")]
  [XmlType(AnonymousType = true)]
  public class RootRecord {

    private string kodField;

    private string nazwaField;

    private string kategoria_1Field;

    private string kategoria_2Field;

    private string kategoria_3Field;

    private string markaField;

    /// <summary>
    /// cena_netto, stawka_vat and stan_boss are parsed by XmlSerializer with invariant number
    /// rules. A value such as 12.50 is accepted, but 12,50 or an empty element throws and fails the
    /// whole document.
    /// </summary>
    private decimal cena_nettoField;

    private decimal stawka_vatField;

    private decimal stan_bossField;

    /// <summary>
    /// Unlike stan_boss, stan_scala is kept as a string, so its content is neither validated nor
    /// converted here.
    /// </summary>
    private string stan_scalaField;

    private string eanField;

    private string descriptionField;

    /// <summary>
    /// duration and discs are bytes: only whole numbers from 0 to 255 deserialize, and anything
    /// larger, negative, fractional or empty throws during parsing.
    /// </summary>
    private byte durationField;

    /// <summary>
    /// Fields typed object (genre, functions, weight, composition, volume) get no conversion to
    /// string or number, so callers must check the runtime type of what the serializer stored
    /// before using it.
    /// </summary>
    private object genreField;

    private byte discsField;

    /// <summary>
    /// Package dimensions and weight are free text, so any units or separators in the feed are kept
    /// as written.
    /// </summary>
    private string package_dimensionsField;

    private string package_weightField;

    private string materialField;

    private string diameter_insideField;

    private string diameter_outsideField;

    private string length_shaftField;

    private string additional_infoField;

    /// <summary>
    /// Flags such as bodysafe, vibrating, multispeed and waterproof are plain strings; their text
    /// is passed through as written, with no mapping to bool.
    /// </summary>
    private string bodysafeField;

    private string vibratingField;

    private string multispeedField;

    private string battery_inclusiveField;

    private string stimulatingField;

    private string length_totalField;

    private string waterproofField;

    private string remote_controlField;

    private object functionsField;

    private object weightField;

    private object compositionField;

    private object volumeField;

    public string kod {
      get {
        return this.kodField;
      }
      set {
        this.kodField = value;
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

    public string kategoria_1 {
      get {
        return this.kategoria_1Field;
      }
      set {
        this.kategoria_1Field = value;
      }
    }

    public string kategoria_2 {
      get {
        return this.kategoria_2Field;
      }
      set {
        this.kategoria_2Field = value;
      }
    }

    public string kategoria_3 {
      get {
        return this.kategoria_3Field;
      }
      set {
        this.kategoria_3Field = value;
      }
    }

    public string marka {
      get {
        return this.markaField;
      }
      set {
        this.markaField = value;
      }
    }

    public decimal cena_netto {
      get {
        return this.cena_nettoField;
      }
      set {
        this.cena_nettoField = value;
      }
    }

    public decimal stawka_vat {
      get {
        return this.stawka_vatField;
      }
      set {
        this.stawka_vatField = value;
      }
    }

    public decimal stan_boss {
      get {
        return this.stan_bossField;
      }
      set {
        this.stan_bossField = value;
      }
    }

    public string stan_scala {
      get {
        return this.stan_scalaField;
      }
      set {
        this.stan_scalaField = value;
      }
    }

    /// <summary>
    /// Kept as a string, so leading zeros in barcodes survive.
    /// </summary>
    public string ean {
      get {
        return this.eanField;
      }
      set {
        this.eanField = value;
      }
    }

    public string description {
      get {
        return this.descriptionField;
      }
      set {
        this.descriptionField = value;
      }
    }

    public byte duration {
      get {
        return this.durationField;
      }
      set {
        this.durationField = value;
      }
    }

    public object genre {
      get {
        return this.genreField;
      }
      set {
        this.genreField = value;
      }
    }

    public byte discs {
      get {
        return this.discsField;
      }
      set {
        this.discsField = value;
      }
    }

    public string package_dimensions {
      get {
        return this.package_dimensionsField;
      }
      set {
        this.package_dimensionsField = value;
      }
    }

    public string package_weight {
      get {
        return this.package_weightField;
      }
      set {
        this.package_weightField = value;
      }
    }

    public string material {
      get {
        return this.materialField;
      }
      set {
        this.materialField = value;
      }
    }

    public string diameter_inside {
      get {
        return this.diameter_insideField;
      }
      set {
        this.diameter_insideField = value;
      }
    }

    public string diameter_outside {
      get {
        return this.diameter_outsideField;
      }
      set {
        this.diameter_outsideField = value;
      }
    }

    public string length_shaft {
      get {
        return this.length_shaftField;
      }
      set {
        this.length_shaftField = value;
      }
    }

    public string additional_info {
      get {
        return this.additional_infoField;
      }
      set {
        this.additional_infoField = value;
      }
    }

    public string bodysafe {
      get {
        return this.bodysafeField;
      }
      set {
        this.bodysafeField = value;
      }
    }

    public string vibrating {
      get {
        return this.vibratingField;
      }
      set {
        this.vibratingField = value;
      }
    }

    public string multispeed {
      get {
        return this.multispeedField;
      }
      set {
        this.multispeedField = value;
      }
    }

    public string battery_inclusive {
      get {
        return this.battery_inclusiveField;
      }
      set {
        this.battery_inclusiveField = value;
      }
    }

    public string stimulating {
      get {
        return this.stimulatingField;
      }
      set {
        this.stimulatingField = value;
      }
    }

    public string length_total {
      get {
        return this.length_totalField;
      }
      set {
        this.length_totalField = value;
      }
    }

    public string waterproof {
      get {
        return this.waterproofField;
      }
      set {
        this.waterproofField = value;
      }
    }

    public string remote_control {
      get {
        return this.remote_controlField;
      }
      set {
        this.remote_controlField = value;
      }
    }

    public object functions {
      get {
        return this.functionsField;
      }
      set {
        this.functionsField = value;
      }
    }

    public object weight {
      get {
        return this.weightField;
      }
      set {
        this.weightField = value;
      }
    }

    public object composition {
      get {
        return this.compositionField;
      }
      set {
        this.compositionField = value;
      }
    }

    public object volume {
      get {
        return this.volumeField;
      }
      set {
        this.volumeField = value;
      }
    }
  }
}
