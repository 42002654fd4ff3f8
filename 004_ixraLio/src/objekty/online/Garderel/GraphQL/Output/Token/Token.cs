/*
 * Reads the sign-in mutation reply; GetAuthGraphQL takes data.generateCustomerToken.token from it
 * as the Bearer token.
 */
namespace ixraLio.objekty.online.Garderel.GraphQL.Output.Token
{
    public class Token
    {
        public Data data { get; set; }
    }

    public class Data
    {
        public Generatecustomertoken generateCustomerToken { get; set; }
    }

    public class Generatecustomertoken
    {
        public string token { get; set; }
    }
    
}
