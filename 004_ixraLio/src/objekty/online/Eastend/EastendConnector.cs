/*
 * Deserializes a local XML file whose root maps to DuzyXML.rss and returns only its channel, which
 * is null when the document has no channel element; a missing file or malformed XML throws.
 */
using System.IO;
using System.Xml.Serialization;


namespace ixraLio.objekty.online.Eastend
{
    class EastendConnector
    {
        public DuzyXML.rssChannel PrzetworzProduktyDuzy(string _file)
        {
            DuzyXML.rssChannel channel = null;

            XmlSerializer serializer = new XmlSerializer(typeof(DuzyXML.rss));

            using (FileStream fileStream = new FileStream(_file, FileMode.Open))
            {
                DuzyXML.rss result = (DuzyXML.rss)serializer.Deserialize(fileStream);
                channel = result.channel;
            }

            return channel;

        }
    }
}
