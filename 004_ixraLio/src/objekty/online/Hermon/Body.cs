namespace ixraLio.objekty.online.Hermon
{
    /// <summary>
    /// Body of the authenticate request of Hermon's client service: the login and password.
    /// </summary>
    public class Body
    {
        public string login { get; set; }

        public string password { get; set; }

        public Body(string login, string password)
        {
            this.login = login;
            this.password = password;
        }
    }
}
