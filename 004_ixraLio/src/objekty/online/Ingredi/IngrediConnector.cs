/*
 * Deserializes a downloaded file into the DATA root type and copies its ZBOZI entries into a new
 * List.
 */
using System.Collections.Generic;
using System.Linq;

using ixraLio.objekty.online.Ingredi.DuzyXML;

namespace ixraLio.objekty.online.Ingredi
{
    class IngrediConnector
    {
        public List<DATAPOLOZKA> PrzetworzDuzyXML(string file)
        {
            return Helpers.ConversionHelper.XMLToObject<DATA>(file).ZBOZI.ToList();
        }
    }
}
