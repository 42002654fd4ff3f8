/*
 * Deserializes a saved products file into DuzyXML.root through ConversionHelper.XMLToObject.
 */
namespace ixraLio.objekty.online.Adler
{
    class AdlerConnector
    {
        public DuzyXML.root PrzetworzDuzyXML(string file)
        {
            return ixraLio.Helpers.ConversionHelper.XMLToObject<DuzyXML.root>(file);
        }
    }
}
