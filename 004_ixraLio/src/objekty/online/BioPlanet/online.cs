/*
 * Sets up the shared AbstractSolexDownloader for BioPlanet by passing the site address and the
 * name BioPlanetAPI; it adds no logic of its own.
 */
using ixraLio.objekty.online.Downloaders.Http;

namespace ixraLio.objekty.online.BioPlanet
{
    public class online : AbstractSolexDownloader
    {
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) 
            : base(_registry_Logowanie, Conn, idUstawienia, "http://www.bioplanet.pl/", "BioPlanetAPI")
        {}
    }
}
