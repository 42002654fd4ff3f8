/*
 * Turns three XML product feeds into lists. The two Serialize methods deserialize a file on disk
 * with XmlSerializer, each into its own root type, and return that root's product array as a new
 * list. PrzetworzMalyXML hands its argument to ConversionHelper.XMLStringToObject instead and
 * returns the Produkt entries of the result.
 */
using ixraLio.Helpers;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Polcan
{
    class PolcanConnector
    {
        public List<ixraLio.objekty.online.Polcan.ProductsXML.polcanProdukt> SerializeProductsXML(string _file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ixraLio.objekty.online.Polcan.ProductsXML.polcan));

            // FileShare.ReadWrite lets the file be read even while another process has it open for
            // reading or writing. FileAccess.Read means only read permission is needed.
            using (FileStream inputStream = new FileStream(_file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                var products = (ixraLio.objekty.online.Polcan.ProductsXML.polcan)serializer.Deserialize(inputStream);
                // If oferta is null, ToList throws ArgumentNullException.
                return products.oferta.ToList();
            }
        }

        public List<ixraLio.objekty.online.Polcan.ProductsAlternativeXML.ofertaProdukt> SerializeAlternativeProductsXML(string _file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ixraLio.objekty.online.Polcan.ProductsAlternativeXML.oferta));

            using (FileStream inputStream = new FileStream(_file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                var products = (ixraLio.objekty.online.Polcan.ProductsAlternativeXML.oferta)serializer.Deserialize(inputStream);
                // The same rule as above applies here: if Produkt is null, ToList throws.
                return products.Produkt.ToList();
            }
        }

        public List<ixraLio.objekty.online.Polcan.MalyXML.ofertaProdukt> PrzetworzMalyXML(string file)
        {
            var produkty = ConversionHelper.XMLStringToObject<ixraLio.objekty.online.Polcan.MalyXML.oferta>(file);

            return produkty.Produkt.ToList();
        }
    }
}
