/*
 * Body of a new producer; its name is the only field sent.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Producers
{
    public class Producer
    {
        public string name { get; set; }
    }
}
