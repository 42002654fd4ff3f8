/*
 * Holds credential and option settings for a distributor connection: AuthObject is a plain
 * name/value pair, and Auth carries login, password and API key strings plus six boolean flags.
 */
namespace ixraLio.DropShipping
{
    public class Authorization
    {
        public Authorization()
        {

        }

        public class AuthObject
        {


            public string Name { get; set; }
            public string Value { get; set; }

        }

        public class Auth
        {
            public Auth()
            {
                // The chained assignment sets all four credential strings to empty so that they
                // start non-null; the flags keep their default of false.
                API_Login = API_Key = Pwd = Login = string.Empty;
            }

            public bool Allow_addition { get; set; }
            public bool Multiple { get; set; }
            public bool AllOrNothing { get; set; }
            public bool Unichk { get; set; }
            public bool Test_order { get; set; }
            public bool Require_contact { get; set; }

            public string Login { get; set; }
            public string Pwd { get; set; }
            public string API_Login { get; set; }
            public string API_Key { get; set; }



        }



    }
}
