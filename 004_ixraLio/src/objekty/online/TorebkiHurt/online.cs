/*
 * Downloads the TorebkiHurt category and product files through the inherited DownloadTextFile,
 * using two URLs read once through rejestry in the constructor. Each getter passes its URL, the
 * output path and UTF-8 encoding, and returns that call's result.
 */
using ixraLio.objekty.online.Downloaders.Http;
using System.Text;

namespace ixraLio.objekty.online.TorebkiHurt
{
    public class online : SimpleXmlDownloader
    {
        private string kategorieUrl;
        private string produktyUrl;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {


            this.kategorieUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TorebkiHurtKategorieUrl", true, Conn);
            this.produktyUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TorebkiHurtProduktyUrl", true, Conn);

        }

        public bool GetKategorie(string fileOut)
        {
            return this.DownloadTextFile(this.kategorieUrl, fileOut, Encoding.UTF8);


        }
        public bool GetProdukty(string fileOut)

        {
            return this.DownloadTextFile(this.produktyUrl, fileOut, Encoding.UTF8);
        }
    }




}
