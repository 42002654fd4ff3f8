/*
 * Builds a helper that optionally downloads the article group list from a given address and keeps
 * it as a list. The constructor stores the address and, when asked, runs GetCategories at once,
 * which calls DownloadFile to get the XML text through eHSport.online.GetKategorie and a temporary
 * file, then deserializes it. Download errors are swallowed and yield empty text, which then fails
 * deserialization and surfaces as the wrapped exception.
 */
using ixraLio.objekty.online.eHSport;
using ixraLio.objekty.online.eHurtowniaSportowa.KategorieXML;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;


namespace ixraLio.objekty.online.eHurtowniaSportowa
{
    class NecessaryComponentsToBuildProduct
    {
        private string Url = string.Empty;
        private bool cats = true;
        ///<summary>Klasa tworzy obiekt niezbędnyc komponentów potrzebny do tworzenia produktu</summary>
        /// <param name="url">Adres strony z której pobieramy plik</param>
        /// <param name="Kategorie">Wartość mowiąca o tym czy piobrać ktegorii</param>
        public NecessaryComponentsToBuildProduct(string url, bool Kategorie)
        {
            Url = url;
            cats = Kategorie;
            // Categories are fetched here only when Kategorie is true; when false, Categories
            // stays null.
            if (Kategorie)
            {
                // Runs inside the constructor, so creating the object waits for the download and
                // can throw.
                Categories = GetCategories();
            }
        }
        public List<ArticleGroupsArticleGroup> Categories { get; set; }
 
        private List<ArticleGroupsArticleGroup> GetCategories()
        {
            try
            {  
                    var serializer =
                      new XmlSerializer(typeof(ArticleGroups));
                    using (TextReader fileStream = new StringReader(DownloadFile()))
                    {
                        ArticleGroups rss = (ArticleGroups)serializer.Deserialize(fileStream);
                        return rss.ArticleGroup.ToList<ArticleGroupsArticleGroup>();
                    }
              
            }
            catch (Exception e)
            {

                // Any failure, including empty text from DownloadFile, is rethrown with the
                // original as the inner exception.
                throw new Exception("Downloading category for products has failed", e);
            }
            
        }

        private string DownloadFile()
        {
            string file = string.Empty;
            try
            {
                // GetTempFileName creates an empty file, so File.Exists is true afterwards unless
                // GetKategorie removes it.
                string _tempProduktDuzyXML = Path.GetTempFileName();
                string cs = string.Empty;
                eHSport.online.GetKategorie(_tempProduktDuzyXML, Url, out cs);
                if (File.Exists(_tempProduktDuzyXML))
                {
                    file = File.ReadAllText(_tempProduktDuzyXML);
                    File.Delete(_tempProduktDuzyXML);
                }
                return file; 
            }
            catch { }
            return file;
            
        }
    }
}
