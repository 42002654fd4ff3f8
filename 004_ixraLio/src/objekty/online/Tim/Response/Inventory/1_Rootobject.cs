/*
 * Shape of the inventory response: data.inventory gives only the URL of a stock file as a string.
 * The stock data itself is not part of this response.
 */
namespace ixraLio.objekty.online.Tim.Response.Inventory
{
    [System.Reflection.Obfuscation]
    public class Rootobject
    {
        public Data data { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Data
    {
        public Inventory inventory { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Inventory
    {
        public string stock_file_url { get; set; }
    }

}
