/*
 * Shape of the login response: data.login carries the token string, the only field this model has.
 */
namespace ixraLio.objekty.online.Tim.Response.Login
{
    [System.Reflection.Obfuscation]
    public class Rootobject
    {
        public Data data { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Data
    {
        public Login login { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Login
    {
        public string token { get; set; }
    }

}
