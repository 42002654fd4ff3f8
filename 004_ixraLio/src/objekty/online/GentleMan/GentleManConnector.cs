/*
 * Deserializes a feed into root through ConversionHelper and returns either the product list or
 * the category list. Each call deserializes the entire document again, so asking for both costs
 * two full parses.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.GentleMan.DuzyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.GentleMan
{
  class GentleManConnector
  {
    /// <summary>
    /// Materializes the products array into a new List. If the document has no products element,
    /// the array is null and ToList throws.
    /// </summary>
    public List<rootP> PrzetworzDuzyXML(string file)
    {
      return ConversionHelper.XMLToObject<root>(file).products.ToList();
    }

        public List<rootC> PrzetworzKategorie(string file)
        {
            return ConversionHelper.XMLToObject<root>(file).categories.ToList();
        }
    }
}
