/*
 * Nests a Source shape whose id, type and name are all kept as strings.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist
{
    public class Sources
    {

        public class Source
        {

            public string id { get; set; }

            public string type { get; set; }

            public string name { get; set; }
        }
    }
}
