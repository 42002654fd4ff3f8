/*
 * Shape of the customer image response. watermark_customer is typed object, so whatever JSON value
 * arrives there is accepted without a fixed shape.
 */
namespace ixraLio.objekty.online.Tim.Response.CustomerImage
{
    [System.Reflection.Obfuscation]
    public class Rootobject
    {
        public Data data { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Data
    {
        public Productwatermarkcustomer productWatermarkCustomer { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Productwatermarkcustomer
    {
        public object watermark_customer { get; set; }
    }

}
