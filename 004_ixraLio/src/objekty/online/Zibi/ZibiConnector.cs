/*
 * Deserializes the Zibi XML given in _file with ConversionHelper.XMLToObject and returns the
 * produkt entries as a list.
 */
using ixraLio.Helpers;
using ixraLio.objekty.baza;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ixraLio.objekty.online.Zibi
{
    class ZibiConnector
    {
        public List<XML.produktyProdukt> SerializeXML(string _file)
        {
            XML.produkty Produkty = ConversionHelper.XMLToObject<XML.produkty>(_file);

            return Produkty.produkt.ToList(); ;
        }
    }
}
