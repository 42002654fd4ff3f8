/*
 * Turns the three downloaded feed files into lists; each method deserializes a file into its own
 * xml root type and copies the grupy or produkt array into a new List.
 */
using System.Collections.Generic;
using System.Linq;

using ixraLio.objekty.online.incom.KategorieXML;

namespace ixraLio.objekty.online.incom
{
    class IncomConnector
    {
        /// <summary>
        /// If the root's array is null, ToList throws ArgumentNullException.
        /// </summary>
        public List<xmlGrupy> PrzetworzKategorieXML(string file)
        {
            return Helpers.ConversionHelper.XMLToObject<KategorieXML.xml>(file).grupy.ToList();
        }

        public List<DuzyXML.xmlProdukt> PrzetworzDuzyXML(string file)
        {
            return Helpers.ConversionHelper.XMLToObject<DuzyXML.xml>(file).produkt.ToList();
        }

        public List<MalyXML.xmlProdukt> PrzetworzMalyXML(string file)
        {
            return Helpers.ConversionHelper.XMLToObject<MalyXML.xml>(file).produkt.ToList();
        }
    }
}
