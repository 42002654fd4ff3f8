/*
 * Holds only the three auth_ fields, with no other payload.
 */
using System.Reflection;

namespace ixraLio.Eksport.Interface.Produkt.ASPShops.OnlyAuth
{
    [Obfuscation]
    public class Auth
    {
        public string auth_user { get; set; }

        public string auth_pwd { get; set; }

        public string auth_token { get; set; }
    }
}
