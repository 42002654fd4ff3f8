/*
 * Property bag for a user record: numeric id, login text, first name and surname.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.ASPShops
{
    public class User
    {

        public int u_Id { get; set; }
        public string u_User { get; set; }
        public string u_Imie { get; set; }
        public string u_Nazwisko { get; set; }
    }

}
