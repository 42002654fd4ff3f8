namespace ixraLio.objekty.SchematyXML.emo.duzyXML
{
  /// <summary>
  /// The catalogue the TelForceOne reader writes as JSON (categories, makers, products), read back
  /// as online.TelForceOne.DuzyXML.TelForceOneProdukty.
  /// </summary>
  public class TelForceOneProdukty : produkty
  {
  }

  /// <summary>
  /// One product of the TelForceOne catalogue.
  /// </summary>
  public class TelForceOneProduct : produkt
  {
  }
}
