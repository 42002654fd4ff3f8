/*
 * Shape of a producers listing: a count and an array of Producer entries, with a string id
 * alongside the name, link, logo, description and title.
 */
namespace ixraLio.Eksport.Interface.Redcart.Import.Producers
{
    public class Rootobject
    {
        public int count { get; set; }
        public Producer[] producers { get; set; }
    }

    public class Producer
    {
        public string id { get; set; }
        public string pr_name { get; set; }
        public string pr_href { get; set; }
        public string pr_logo { get; set; }
        public string description { get; set; }
        public string title { get; set; }
    }
}
