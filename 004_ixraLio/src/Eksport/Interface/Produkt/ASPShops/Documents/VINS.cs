/*
 * VINS pairs the three auth_ fields with an array of VIN entries, each holding one vin string,
 * mapped to JSON by property name.
 */
using System.Reflection;

namespace ixraLio.Eksport.Interface.Produkt.ASPShops.Documents
{
    [Obfuscation]
    public class VINS
    {
        public string auth_user { get; set; }

        public string auth_pwd { get; set; }

        public string auth_token { get; set; }

        public VIN[] vins { get; set; }
    }

    [Obfuscation]
    public class VIN
    {
        public string vin { get; set; }
    }

}
