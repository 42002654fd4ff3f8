/*
 * Thin wrapper over the shared HTTP base class, which receives a fixed base address and the
 * settings key for API access. GetDuzyXml delegates to the base class's full download.
 * GetPoziomyCenowe fetches a fixed price-level address through the base GetFile.
 */
using ixraLio.objekty.online.Downloaders.Http;

namespace ixraLio.objekty.online.Kolter
{
    public class online: AbstractSolexDownloader
    {
        #region Właściwości
        private readonly string poziomyCenoweUrl;
        #endregion
        #region Konstruktor Publiczny
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) 
                    : base(_registry_Logowanie, Conn, idUstawienia, "http://nowyb2b.kolter.pl/", "KolterAPI")
        {
            poziomyCenoweUrl = "http://nowyb2b.kolter.pl/Api/synchronizacja.pobierz.ashx?data=10";
        }
        #endregion
        #region Funkcje Publiczne
        
        public bool GetDuzyXml(string _file)
        {
            return GetFileAll(_file);
        }
        
        public bool GetPoziomyCenowe(string _file)
        {
            return GetFile(_file, poziomyCenoweUrl);
        }

        #endregion
    }
}
