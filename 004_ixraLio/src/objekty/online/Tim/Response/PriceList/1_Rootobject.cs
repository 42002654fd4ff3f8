/*
 * Shape of the price list response: data.pricelist gives a single link string rather than the
 * prices themselves.
 */
namespace ixraLio.objekty.online.Tim.Response.PriceList
{
    [System.Reflection.Obfuscation]
    public class Rootobject
    {
        public Data data { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Data
    {
        public PriceList pricelist { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class PriceList
    {
        public string link { get; set; }
    }
}
