/*
 * Points the inherited AbstractSolexDownloader at one fixed base address with the B3API settings
 * key, and adds a categories download whose address is that base plus a fixed API path.
 */
using ixraLio.objekty.online.Downloaders.Http;

namespace ixraLio.objekty.online.B3
{
    class online : AbstractSolexDownloader
    {
        private new const string baseUrl = "http://b2b.btrzy.pl/";
        private readonly string kategorieUrl = string.Format("{0}Api/synchronizacja.pobierz.ashx?data=21", baseUrl);

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
            : base(_registry_Logowanie, Conn, idUstawienia, baseUrl, "B3API")
        {

        }

        public bool GetKategorie(string _file)
        {
            return GetFile(_file, kategorieUrl);
        }
    }
}
