/*
 * Holds FTP connection settings, built either straight from arguments or loaded through
 * HelperBase.Open from a registry key in section "FTP". Maps links each property name to a stored
 * name, a Koduj flag and a type. The argument constructor writes each value twice, into a private
 * field and its public property, while the registry constructor and Save work only through the
 * properties.
 */
using System.Collections.Generic;

namespace bralaVik.Rejestry.Helpers
{
 public class FTP
 {
  readonly string ConnStr;
  readonly string Rejestry;
  /// <summary>
  /// Plain int, so the argument constructor leaves it at 0.
  /// </summary>
  readonly int IdUstawienia;
  /// <summary>
  /// Set only by the argument constructor; the registry constructor and later property changes
  /// leave these fields as they are.
  /// </summary>
  private string host;
  private string pwd;
  private string user;
  private string type;
  private int port;
  private string pathSetup;
  private string path;
  private string pathMin;
  private string pathAvg;
  private bool passive;

  /// <summary>
  /// Entry names match the public properties, including the spelling "Pasive". PathRap has an entry
  /// and a property but no private field or constructor argument, so it can come only from the
  /// registry. Port is the only entry typed "int".
  /// </summary>
  internal List<HelpersRejestry.MapRegistry> Maps = new List<HelpersRejestry.MapRegistry>()
  {
   new HelpersRejestry.MapRegistry() { Name = "PathRap", DBName = "PathRap", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Host", DBName = "Host", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Pwd", DBName = "Pwd", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "User", DBName = "User", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Type", DBName = "Type", Koduj = true, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Port", DBName = "Port", Koduj = true, TypeValue = "int" },
   new HelpersRejestry.MapRegistry() { Name = "PathSetup", DBName = "PathSetup", Koduj = false, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Path", DBName = "Path", Koduj = false, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "PathMin", DBName = "PathMin", Koduj = false, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "PathAvg", DBName = "PathAvg", Koduj = false, TypeValue = "string" },
   new HelpersRejestry.MapRegistry() { Name = "Pasive", DBName = "Pasive", Koduj = true, DisplayName = "tryb pasywny FTP", TypeValue = "bool" },
  };

  /// <summary>
  /// Fills the private fields and the matching public properties. ConnStr,
  /// Rejestry and IdUstawienia stay unset, so Save here has no registry to write to.
  /// </summary>
  public FTP(string host, string pwd, string user, string type, int port, bool passive, string pathSetup = "", string path = "", string pathMin = "", string pathAvg = "")
  {
   // Each chained assignment stores the argument in both places: with host "srv", Host and host
   // both hold "srv".
   this.Host = this.host = host;
   this.Pwd = this.pwd = pwd;
   this.User = this.user = user;
   this.Type = this.type = type;
   this.Port = this.port = port;
   this.PathSetup = this.pathSetup = pathSetup;
   this.Path = this.path = path;
   this.PathMin = this.pathMin = pathMin;
   this.PathAvg = this.pathAvg = pathAvg;
   this.Pasive = this.passive = passive;
  }

  /// <summary>
  /// Resolves the key for section "FTP" and calls Open only after the three readonly fields are
  /// set, because the Input is built from them.
  /// </summary>
  public FTP(string connStr, string programName, int idUstawienia)
  {
   this.Rejestry = HelpersRejestry.GetRegistry(programName, "FTP");
   this.IdUstawienia = idUstawienia;
   this.ConnStr = connStr;
   HelperBase.Open(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
  }

  /// <summary>
  /// Writes the properties, not the private fields, back under the key and id the object was opened
  /// with.
  /// </summary>
  public void Save()
  {
   HelperBase.Save(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
  }

  public string Host { get; set; }

  public string Pwd { get; set; }

  public string User { get; set; }

  public string Type { get; set; }

  public int Port { get; set; }

  public string PathSetup { get; set; }

  public string Path { get; set; }

  public string PathMin { get; set; }

  public string PathAvg { get; set; }

  public bool Pasive { get; set; }

  public string PathRap { get; set; }
 }
}
