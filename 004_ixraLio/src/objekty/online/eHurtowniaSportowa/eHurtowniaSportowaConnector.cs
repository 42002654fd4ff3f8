/*
 * Reads supplier XML files from disk: one method deserializes an articles document and returns its
 * art items as a list, the other does the same for ArticleGroups and its ArticleGroup items.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Linq;
using ixraLio.objekty.online.eHurtowniaSportowa.KategorieXML;
using ixraLio.objekty.online.eHurtowniaSportowa.DuzyXML;

namespace ixraLio.objekty.online.eHurtowniaSportowa
{
    class eHurtowniaSportowaConnector
    {
          public List<articlesArt> PrzetworzProduktyDuzyXML(string _file)
        {
            var serializer =
               new XmlSerializer(typeof(articles));
            // FileMode.Open throws if the file is missing, and neither method catches, so I/O and
            // XML errors reach the caller.
            using (FileStream fileStream = new FileStream(_file, FileMode.Open))
            {
                articles rss = (articles)serializer.Deserialize(fileStream);
                return rss.art.ToList<articlesArt>();
            }
        }


          public List<ArticleGroupsArticleGroup> PrzetworzKategorieXML(string _file)
          {
              var serializer =
                 new XmlSerializer(typeof(ArticleGroups));
              using (FileStream fileStream = new FileStream(_file, FileMode.Open))
              {
                  ArticleGroups rss = (ArticleGroups)serializer.Deserialize(fileStream);
                  return rss.ArticleGroup.ToList<ArticleGroupsArticleGroup>();
              }
          }
    }
}
