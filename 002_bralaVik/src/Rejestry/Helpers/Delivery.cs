/*
 * Holds a set of delivery settings (carrier logins and sandbox switches, sender data, printing and
 * packing options) as public properties of one object. The Maps list ties each property name to a
 * stored name, a Koduj flag and a TypeValue. Both constructors resolve a registry key with
 * HelpersRejestry.GetRegistry and pass it, the connection string, the settings id, Maps and this
 * instance to HelperBase.Open. Save later passes the same four values to HelperBase.Save. Single
 * values go through SetValue and GetValue, and SaveObject spreads any object's public properties
 * onto prefixed keys through SetValue.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace bralaVik.Rejestry.Helpers
{
 public class Delivery
 {
  /// <summary>
  /// Set once by a constructor and reused by every Save call, so all writes go to the same
  /// connection the object was opened with.
  /// </summary>
  readonly string ConnStr;
  /// <summary>
  /// Registry key from HelpersRejestry.GetRegistry for section "Delivery", optionally narrowed by
  /// marketPlace; Open and Save both receive it.
  /// </summary>
  readonly string Rejestry;
  /// <summary>
  /// Nullable because the marketPlace constructor stores null here instead of a settings id.
  /// </summary>
  readonly int? IdUstawienia;
  /// <summary>
  /// Every entry's Name equals its DBName and matches a public property of this class. SetValue
  /// ignores any key missing from this list, so a new setting needs both a property and an entry
  /// here. Koduj is true for carrier logins, API values and every Shipper_ entry, including the
  /// bool Shipper_TitleDesc. TypeValue takes the strings "string", "bool", "int", "List&lt;int&gt;"
  /// and "List&lt;string&gt;". Only some bool entries carry a DisplayName.
  /// </summary>
  internal List<HelpersRejestry.MapRegistry> Maps = new List<HelpersRejestry.MapRegistry>()
  {
   new HelpersRejestry.MapRegistry() { Name = "Fedex_UserName", DBName = "Fedex_UserName", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Fedex_Pwd", DBName = "Fedex_Pwd", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Fedex_UserID", DBName = "Fedex_UserID", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Fedex_UserID2", DBName = "Fedex_UserID2", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Fedex_API", DBName = "Fedex_API", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Fedex_Sandbox", DBName = "Fedex_Sandbox", Koduj = false, DisplayName = "tryb sandbox FedEx", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "DPD_UserName", DBName = "DPD_UserName", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "DPD_Pwd", DBName = "DPD_Pwd", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "DPD_UserID", DBName = "DPD_UserID", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "DPD_Sandbox", DBName = "DPD_Sandbox", Koduj = false, DisplayName = "tryb sandbox DPD", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "DHL_UserName", DBName = "DHL_UserName", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "DHL_Pwd", DBName = "DHL_Pwd", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "DHL_UserID", DBName = "DHL_UserID", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "DHL_Sandbox", DBName = "DHL_Sandbox", Koduj = false, DisplayName = "tryb sandbox DHL", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "Mellera_API", DBName = "Mellera_API", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Mellera_UserID", DBName = "Mellera_UserID", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Mellera_UserID2", DBName = "Mellera_UserID2", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Mellera_Sandbox", DBName = "Mellera_Sandbox", Koduj = false, DisplayName = "tryb sandbox MelleRa", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "Poczta_UserName", DBName = "Poczta_UserName", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Poczta_Pwd", DBName = "Poczta_Pwd", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Poczta_Sandbox", DBName = "Poczta_Sandbox", Koduj = false, DisplayName = "tryb sandbox Poczta Polska", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "Poczta_UserID", DBName = "Poczta_UserID", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "GLS_UserName", DBName = "GLS_UserName", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "GLS_Pwd", DBName = "GLS_Pwd", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "GLS_Sandbox", DBName = "GLS_Sandbox", Koduj = false, DisplayName = "tryb sandbox GLS", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "CYVANO_UserName", DBName = "CYVANO_UserName", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "CYVANO_Pwd", DBName = "CYVANO_Pwd", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "CYVANO_Sandbox", DBName = "CYVANO_Sandbox", Koduj = false, DisplayName = "tryb sandbox CYVANO", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "OrlenPaczka_UserName", DBName = "OrlenPaczka_UserName", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "OrlenPaczka_Pwd", DBName = "OrlenPaczka_Pwd", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "OrlenPaczka_Sandbox", DBName = "OrlenPaczka_Sandbox", Koduj = false, DisplayName = "tryb sandbox Orlen Paczka", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "GEIS_UserID", DBName = "GEIS_UserID", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "GEIS_API", DBName = "GEIS_API", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "GEIS_Sandbox", DBName = "GEIS_Sandbox", Koduj = false, DisplayName = "tryb sandbox GEIS", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "Apaczka_UserName", DBName = "Apaczka_UserName", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Apaczka_Pwd", DBName = "Apaczka_Pwd", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Furgonetka_UserName", DBName = "Furgonetka_UserName", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Furgonetka_Pwd", DBName = "Furgonetka_Pwd", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Shipper_country", DBName = "Shipper_country", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Shipper_name", DBName = "Shipper_name", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Shipper_postalCode", DBName = "Shipper_postalCode", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Shipper_city", DBName = "Shipper_city", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Shipper_street", DBName = "Shipper_street", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Shipper_houseNumber", DBName = "Shipper_houseNumber", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Shipper_apartmentNumber", DBName = "Shipper_apartmentNumber", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Shipper_contactPerson", DBName = "Shipper_contactPerson", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Shipper_contactPhone", DBName = "Shipper_contactPhone", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Shipper_contactEmail", DBName = "Shipper_contactEmail", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Shipper_AccountNr", DBName = "Shipper_AccountNr", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Shipper_TitleDesc", DBName = "Shipper_TitleDesc", Koduj = true, DisplayName = "tytuł z opisu przesyłki", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "Printer", DBName = "Printer", Koduj = false, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "PDFPath", DBName = "PDFPath", Koduj = false, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Paragon", DBName = "Paragon", Koduj = false, DisplayName = "drukuj paragon przy wysyłce", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "Days", DBName = "Days", Koduj = false, TypeValue = "int" },
   new HelpersRejestry.MapRegistry() { Name = "Settings", DBName = "Settings", Koduj = false, TypeValue = "List<int>" },
   new HelpersRejestry.MapRegistry() { Name = "DoNotPrintLabelWhenPacking", DBName = "DoNotPrintLabelWhenPacking", Koduj = false, DisplayName = "nie drukuj etykiety przy pakowaniu", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "PathToImages", DBName = "PathToImages", Koduj = false, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "PathToLabels", DBName = "PathToLabels", Koduj = false, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "ShowServices", DBName = "ShowServices", Koduj = false, DisplayName = "pokaż usługi kurierskie", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "PackServices", DBName = "PackServices", Koduj = false, DisplayName = "usługi przy pakowaniu", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "DefaultTemplate", DBName = "DefaultTemplate", Koduj = false, TypeValue = "int" },
   new HelpersRejestry.MapRegistry() { Name = "ShowPrice", DBName = "ShowPrice", Koduj = false, DisplayName = "pokaż cenę", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "ShowImage", DBName = "ShowImage", Koduj = false, DisplayName = "pokaż zdjęcie produktu", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "ImageSize", DBName = "ImageSize", Koduj = false, TypeValue = "int" },
   new HelpersRejestry.MapRegistry() { Name = "EnableDebug", DBName = "EnableDebug", Koduj = false, DisplayName = "tryb debugowania", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "EnableGeneratePacking", DBName = "EnableGeneratePacking", Koduj = false, DisplayName = "generuj packing list", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "ShowOnlyPacking", DBName = "ShowOnlyPacking", Koduj = false, DisplayName = "tylko widok pakowania", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "CreateManualWZ", DBName = "CreateManualWZ", Koduj = false, DisplayName = "twórz ręcznie WZ", TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() {
    Name = "CODPayments", DBName = "CODPayments", Koduj = false, TypeValue = "List<string>"
   },
   new HelpersRejestry.MapRegistry() { Name = "CollectDataAndSuggest", DBName = "CollectDataAndSuggest", Koduj = false, TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() { Name = "ShippingDefaultLabel", DBName = "ShippingDefaultLabel", Koduj = false, TypeValue = "int" },
   new HelpersRejestry.MapRegistry() { Name = "ShippingDefaultTemplate", DBName = "ShippingDefaultTemplate", Koduj = false, TypeValue = "int" },
   new HelpersRejestry.MapRegistry() { Name = "LaterAddToERP", DBName = "LaterAddToERP", Koduj = false, TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() {
    Name = "ReplaceCyvanoReference", DBName = "ReplaceCyvanoReference", Koduj = false, TypeValue = "bool"
   },
   new HelpersRejestry.MapRegistry() {
    Name = "CreateDocument", DBName = "CreateDocument", Koduj = false, TypeValue = "bool"
   },
   new HelpersRejestry.MapRegistry() { Name = "CreatePackageNow", DBName = "CreatePackageNow", Koduj = false, TypeValue = "bool" },
   new HelpersRejestry.MapRegistry() {
    Name = "WithOutAlert", DBName = "WithOutAlert", Koduj = false, TypeValue = "bool"
   },
   new HelpersRejestry.MapRegistry() {
    Name = "WithOutRaport", DBName = "WithOutRaport", Koduj = false, TypeValue = "bool"
   },
   new HelpersRejestry.MapRegistry() {
    Name = "AllowChangeAddress", DBName = "AllowChangeAddress", Koduj = false, TypeValue = "bool"
   },
   new HelpersRejestry.MapRegistry() {
    Name = "NoSavePackage", DBName = "NoSavePackage", Koduj = false, TypeValue = "bool"
   },
   new HelpersRejestry.MapRegistry() {
    Name = "FlagError", DBName = "FlagError", Koduj = false, TypeValue = "int"
   },
   new HelpersRejestry.MapRegistry() {
    Name = "NoSaveGrid", DBName = "NoSaveGrid", Koduj = false, TypeValue = "bool"
   },
   new HelpersRejestry.MapRegistry() {
    Name = "SplitMultiParcelIntoSingles", DBName = "SplitMultiParcelIntoSingles", Koduj = false, TypeValue = "bool"
   },
   new HelpersRejestry.MapRegistry() {
    Name = "ReplaceDeliveryMethod", DBName = "ReplaceDeliveryMethod", Koduj = false, TypeValue = "bool"
   },
   new HelpersRejestry.MapRegistry() {
    Name = "FieldChangeDeliveryMethod", DBName = "FieldChangeDeliveryMethod", Koduj = false, TypeValue = "string"
   }
  };

  /// <summary>
  /// Property initializers run before the constructor body, so these defaults are already in place
  /// when HelperBase.Open receives this. Properties without an initializer start as null, false or
  /// 0.
  /// </summary>
  public string PathToImages { get; set; } = string.Empty;
  public string FieldChangeDeliveryMethod { get; set; } = string.Empty;
  public string PathToLabels { get; set; } = string.Empty;
  /// <summary>
  /// Starts at 100 rather than 0 before Open runs.
  /// </summary>
  public int ImageSize { get; set; } = 100;
  public string Fedex_UserName { get; set; } = string.Empty;
  public string Fedex_Pwd { get; set; } = string.Empty;
  public string Fedex_UserID { get; set; } = string.Empty;
  public string Fedex_UserID2 { get; set; } = string.Empty;
  public string Fedex_API { get; set; } = string.Empty;

  /// <summary>
  /// Opens settings addressed by a program name and a settings id; the key comes from the section
  /// name "Delivery" alone.
  /// </summary>
  public Delivery(string connStr, string programName, int idUstawienia)
  {
   this.Rejestry = HelpersRejestry.GetRegistry(programName, "Delivery");
   this.IdUstawienia = idUstawienia;
   this.ConnStr = connStr;
   // Open is called last because the Input it receives is built from the three readonly fields set
   // just above.
   HelperBase.Open(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
  }

  /// <summary>
  /// Opens settings addressed by program name and marketPlace instead of a settings id.
  /// </summary>
  public Delivery(string connStr, string programName, int idUstawienia, int marketPlace)
  {
   // marketPlace becomes part of the registry key here, and it is the only place this overload
   // uses it.
   this.Rejestry = HelpersRejestry.GetRegistry(programName, "Delivery", marketPlace);
   // Left null, so both Open here and any later Save receive a null IdUstawienia.
   this.IdUstawienia = null;
   this.ConnStr = connStr;
   HelperBase.Open(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
  }

  /// <summary>
  /// Writes the current property values back under the same key, connection and id that were used
  /// when the object was opened; SetValue and SaveObject do not call this themselves.
  /// </summary>
  public void Save()
  {
   HelperBase.Save(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
  }

  /// <summary>
  /// Copies an object's public properties onto settings named prefix + property name. Each value is
  /// turned into an invariant string and handed to SetValue, so properties whose combined name is
  /// not in Maps are dropped without error. Nothing is written out until Save is called.
  /// </summary>
  public void SaveObject<T>(string prefix, T obj)
  {
   // A null object is rejected before any property is touched, so no key is changed.
   if (obj == null)
    throw new ArgumentNullException(nameof(obj));
   // Uses the runtime type rather than T, so a derived object passed as its base type still
   // contributes its extra public properties. Static and non-public properties are skipped.
   foreach (var Property in obj.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
   {
    var Value = Property.GetValue(obj);

    // Null values are skipped, so the matching setting is not set here and keeps its current
    // value.
    if (Value != null)
    {
     string Val;

     if (Value is DateTime)
     {
      // The "O" round-trip format keeps the full fraction of a second and the DateTimeKind, and
      // does not depend on the current culture.
      Val = ((DateTime)Value).ToString("O", CultureInfo.InvariantCulture);
     }
     else
     {
      // Invariant culture keeps the text independent of the machine settings: a decimal 1.5
      // becomes "1.5" rather than "1,5" under a Polish culture, and a bool becomes "True" or
      // "False".
      Val = Convert.ToString(Value, CultureInfo.InvariantCulture);
     }

     // Example: prefix "Shipper_" and property "city" give "Shipper_city", which is in Maps;
     // prefix "Shipper_" with property "zip" gives "Shipper_zip", which is not and is ignored.
     string Key = prefix + Property.Name;
     SetValue(Key, Val);
    }
   }
  }

  /// <summary>
  /// Reads by key through HelperBase.GetValue and returns an untyped object, so callers must cast
  /// it to the property's type.
  /// </summary>
  public object GetValue(string key)
  {
   return HelperBase.GetValue(key, this);
  }

  /// <summary>
  /// Sets one setting from its text form. The conversion to the property's type is left to
  /// HelperBase.SetValue, which receives the Map entry with its TypeValue.
  /// </summary>
  public void SetValue(string key, string value)
  {
   // Match is on Name with ordinal, case-sensitive equality, so "shipper_city" finds nothing; the
   // first match wins.
   var Map = this.Maps.Where(a => a.Name == key).FirstOrDefault();
   // Unknown keys are ignored without an exception, which is what lets SaveObject pass every
   // property name through.
   if (Map != null)
   {
    var Prop = HelperBase.GetProp(key, this);
    HelperBase.SetValue(Map, Prop, value, this);
   }
  }

  /// <summary>
  /// Delegates to HelperBase.GetValues with the full Maps list, the prefix and this instance, so
  /// which properties of T get filled depends on how that helper matches prefixed names.
  /// </summary>
  public T SetObject<T>(string prefix)
  {
   return HelperBase.GetValues<T>(this.Maps, prefix, this);
  }

  public string Printer { get; set; }

  public string PDFPath { get; set; }

  public int Days { get; set; }

  /// <summary>
  /// Mapped with TypeValue "List&lt;int&gt;" and has no initializer, so it stays null until a
  /// stored value is loaded.
  /// </summary>
  public List<int> Settings { get; set; }

  public bool Paragon { get; set; }

  public bool DoNotPrintLabelWhenPacking { get; set; }

  public int FlagError { get; set; }

  public bool ShowServices { get; set; }

  public bool PackServices { get; set; }

  public int DefaultTemplate { get; set; }

  public bool ShowPrice { get; set; }

  public bool ShowImage { get; set; }

  public bool EnableDebug { get; set; }

  public bool EnableGeneratePacking { get; set; }

  public bool ShowOnlyPacking { get; set; }

  public bool CreateManualWZ { get; set; }

  public bool AllowChangeAddress { get; set; }

  public bool SplitMultiParcelIntoSingles { get; set; }

  public bool NoSaveGrid { get; set; }

  public bool NoSavePackage { get; set; }

  public bool WithOutRaport { get; set; }

  public bool WithOutAlert { get; set; }

  public bool CreatePackageNow { get; set; }

  public bool CreateDocument { get; set; }

  /// <summary>
  /// Mapped with TypeValue "List&lt;string&gt;"; like Settings, it is null until a value is loaded.
  /// </summary>
  public List<string> CODPayments { get; set; }

  public bool CollectDataAndSuggest { get; set; }

  public int ShippingDefaultTemplate { get; set; }

  public int ShippingDefaultLabel { get; set; }

  public bool LaterAddToERP { get; set; }

  public bool ReplaceCyvanoReference { get; set; }

  public bool ReplaceDeliveryMethod { get; set; }

  public string DPD_UserName { get; set; }

  public string DPD_Pwd { get; set; }

  public string DPD_UserID { get; set; }

  public bool DPD_Sandbox { get; set; }

  /// <summary>
  /// Mapped with Koduj false, like the other carriers' sandbox switches.
  /// </summary>
  public bool Fedex_Sandbox { get; set; }

  public string DHL_UserName { get; set; }

  public string DHL_Pwd { get; set; }

  public string DHL_UserID { get; set; }

  public bool DHL_Sandbox { get; set; }

  public string Mellera_API { get; set; }

  public string Mellera_UserID2 { get; set; }

  public string Mellera_UserID { get; set; }

  public bool Mellera_Sandbox { get; set; }

  public string Poczta_UserName { get; set; }

  public string Poczta_Pwd { get; set; }

  public string Poczta_UserID { get; set; }

  public bool Poczta_Sandbox { get; set; }

  public string GLS_UserName { get; set; }

  public string GLS_Pwd { get; set; }

  public bool GLS_Sandbox { get; set; }

  public string CYVANO_UserName { get; set; }

  public string CYVANO_Pwd { get; set; }

  public bool CYVANO_Sandbox { get; set; }

  public string OrlenPaczka_UserName { get; set; }

  public string OrlenPaczka_Pwd { get; set; }

  public bool OrlenPaczka_Sandbox { get; set; }

  public string GEIS_UserID { get; set; }

  public string GEIS_API { get; set; }

  public bool GEIS_Sandbox { get; set; }

  public string Apaczka_UserName { get; set; }

  public string Apaczka_Pwd { get; set; }

  public string Furgonetka_UserName { get; set; }

  public string Furgonetka_Pwd { get; set; }

  public string Shipper_country { get; set; }

  public string Shipper_name { get; set; }

  public string Shipper_postalCode { get; set; }

  public string Shipper_city { get; set; }

  public string Shipper_street { get; set; }

  public string Shipper_houseNumber { get; set; }

  public string Shipper_apartmentNumber { get; set; }

  public string Shipper_contactPerson { get; set; }

  public string Shipper_contactPhone { get; set; }

  public string Shipper_contactEmail { get; set; }

  public string Shipper_AccountNr { get; set; }

  /// <summary>
  /// The only bool among the Shipper_ settings; its Map entry has Koduj set to true, like the text
  /// fields around it.
  /// </summary>
  public bool Shipper_TitleDesc { get; set; }
 }
}
