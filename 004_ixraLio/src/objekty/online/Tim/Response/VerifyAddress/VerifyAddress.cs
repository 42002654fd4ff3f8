/*
 * Shape of the address check response: data.checkoutAddress lists the available addresses and the
 * available receivers as two separate arrays.
 */
namespace ixraLio.objekty.online.Tim.Response.VerifyAddress
{
    [System.Reflection.Obfuscation]
    public class Address
    {
        public Data data { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Data
    {
        public Checkoutaddress checkoutAddress { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Checkoutaddress
    {
        public Available_Addresses[] available_addresses { get; set; }
        public Available_Receivers[] available_receivers { get; set; }
    }
}
