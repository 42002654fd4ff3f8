/*
 * Reads a saved offers XML file with XmlSerializer into the generated offers types and returns the
 * o entries of its group as a list, throwing when that group's name attribute is not "list".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.CatShop
{
    class CatShopConnector
    {

        public List<objekty.online.CatShop.DuzyXML.offersGroupO> PrzetworzProduktyDuzy(string _file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(objekty.online.CatShop.DuzyXML.offers));
            // FileMode.Open requires the file to exist, and the using block closes it even when
            // deserializing throws.
            using (FileStream fileStream = new FileStream(_file, FileMode.Open))
            {
                objekty.online.CatShop.DuzyXML.offers collection = (objekty.online.CatShop.DuzyXML.offers)serializer.Deserialize(fileStream);
                if (collection.group.name == "list")
                    return collection.group.o.ToList();
                else
                    throw new Exception("Typ pliku z abStore nie jest zgodny z typem \"list\".");
            }
        }
    }
}
