/*
 * Reads a saved offers XML file and returns its products as a list. The DuzyXML path runs an
 * XmlSerializer over a file stream, and the DuzyXMLnew path goes through ConversionHelper and
 * returns the o array.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ixraLio.objekty.online.ActivESHOP
{
    class ActivESHOPConnector
    {
        public List<DuzyXML.offersItem> PrzetworzProduktyDuzy(string _file)
        {
            var xmlserializer = new System.Xml.Serialization.XmlSerializer(typeof(DuzyXML.offers));
            // FileMode.Open needs the file to already exist; the using block closes the stream
            // once the item array has been copied into the returned list.
            using (var fileStream = new System.IO.FileStream(_file, FileMode.Open))
            {
                return ((DuzyXML.offers)xmlserializer.Deserialize(fileStream)).item.ToList();
            }
        }

        public List<DuzyXMLnew.offersO> PrzetworzProduktyDuzyVanity(string _file)
        {
            return ixraLio.Helpers.ConversionHelper.XMLToObject<DuzyXMLnew.offers>(_file).o.ToList();
        }
    }
}
