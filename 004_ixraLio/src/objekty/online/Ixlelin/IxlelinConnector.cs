using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Ixlelin
{
    internal class IxlelinConnector
    {

        /// <summary>
        /// Reads the large Ixlelin feed from a file path and returns its products. An error in
        /// XMLToObject, or a catalog with no products array, surfaces to the caller.
        /// </summary>
        public List<DuzyXML.catalogProduct>
            PrzetworzDuzyXML(string file)
        { return ixraLio.Helpers.ConversionHelper.XMLToObject<DuzyXML.catalog>(file).products.ToList(); }

        /// <summary>
        /// Uses the Hurton small-feed types, so this Ixlelin connector parses the Hurton small XML.
        /// </summary>
        public List<Hurton.MalyXML.catalogProduct>
            PrzetworzMalyXML(string file)
        { return ixraLio.Helpers.ConversionHelper.XMLToObject<Hurton.MalyXML.catalog>(file).products.ToList(); }
    }
}
