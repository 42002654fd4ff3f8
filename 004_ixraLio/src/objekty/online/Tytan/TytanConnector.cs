/*
 * Deserializes the large Tytan XML file into Plik and returns its Towary products as a list.
 */
using ixraLio.objekty.online.Tytan.DuzyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Tytan
{
    class TytanConnector
    {
        public List<PlikTowar> PrzetworzProduktyDuzy(string _file)
        {
            return Helpers.ConversionHelper.XMLToObject<Plik>(_file).Towary.ToList<PlikTowar>();
        }
 
    }
}
