/*
 * Newtonsoft.Json targets for the GetProductInfo reply: a connection status plus an array of
 * product info entries.
 */
namespace ixraLio.objekty.online.KenoEnergy.Info {

  public class Rootobject {
    public string connection_status { get; set; }
    public Product_Info[] product_info { get; set; }
  }

  /// <summary>
  /// All values, measurements included, arrive as strings; online.GetProductInfo overwrites id on
  /// the first entry.
  /// </summary>
  public class Product_Info {
    public string id { get; set; }
    public string name { get; set; }
    public string weight { get; set; }
    public string man_name { get; set; }
    public string height { get; set; }
    public string width { get; set; }
    public string length { get; set; }
    public string photo_url { get; set; }
  }
}
