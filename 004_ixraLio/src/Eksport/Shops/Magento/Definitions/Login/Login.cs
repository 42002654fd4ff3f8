/*
 * Defines the username and password body of a Magento login request, and a Response carrying a
 * single message string.
 */
namespace ixraLio.Eksport.Shops.Magento.Definitions.Login
{
    [System.Reflection.Obfuscation]
    public class auth
    {
        public string username { get; set; }
        public string password { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Response
    {
        public string message { get; set; }
    }


}
