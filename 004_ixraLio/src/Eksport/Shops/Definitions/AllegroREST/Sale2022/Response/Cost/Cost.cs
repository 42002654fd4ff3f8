/*
 * Holds one base package id plus any number of extra packages, each with its own id and republish
 * flag.
 */
namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Sale2022.Response.Cost
{
    public class Classifiedspackages
    {
        public Basepackage basePackage { get; set; }
        public Extrapackage[] extraPackages { get; set; }
    }

    public class Basepackage
    {
        public string id { get; set; }
    }

    public class Extrapackage
    {
        public string id { get; set; }
        public bool republish { get; set; }
    }
}
