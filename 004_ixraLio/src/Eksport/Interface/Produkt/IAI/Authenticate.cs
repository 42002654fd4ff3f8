/*
 * Pairs system_key with system_login; getRequestType embeds it as its authenticate member.
 */
namespace ixraLio.Eksport.Interface.Produkt.IAI
{
    public class Authenticate
    {
        public string system_key { get; set; }
        public string system_login { get; set; }
    }
}
