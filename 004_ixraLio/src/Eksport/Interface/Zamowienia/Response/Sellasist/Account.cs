/*
 * Holds one account's numeric id with its name, login and type as text.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist
{
    public class Account
    {
        public int id { get; set; }

        public string name { get; set; }

        public string login { get; set; }

        public string type { get; set; }
    }
}
