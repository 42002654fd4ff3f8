/*
 * Deserializes the given XML file into a BMECAT object and returns only its T_NEW_CATALOG member,
 * dropping the rest of the object.
 */
using ixraLio.objekty.online.WIHA;
using ixraLio.objekty.online.WIHA.DuzyXML;
using CsvHelper;


namespace ixraLio.objekty.online.WIHA
{
    class WihaConnector
    {
        public DuzyXML.BMECATT_NEW_CATALOG PrzetworzProduktyDuzyXML(string _file)
        {

            return Helpers.ConversionHelper.XMLToObject<ixraLio.objekty.online.WIHA.DuzyXML.BMECAT>(_file).T_NEW_CATALOG;

        }


    }
}
