/*
 * A single version string; the class carries nothing else.
 */
namespace ixraLio.Eksport.Shops.Response.Castorama
{
    public class Me
    {
        public string version { get; set; }

    }
}
