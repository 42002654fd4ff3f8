/*
 * Reads a BMEcat XML file into the BMECAT type through ConversionHelper.XMLToObject and returns
 * one part of its T_NEW_CATALOG as a list. Each of the three methods parses the whole file again
 * on its own, so fetching products, categories and maps costs three full parses of the same file.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.Brennenstuhl
{
    class Brennenstuhl
    {
        #region XML
        public List<objekty.online.Brennenstuhl.DuzyXML.BMECATT_NEW_CATALOGPRODUCT> SerializeProductsXML(string _file)
        {
            // If T_NEW_CATALOG is missing, this dereference throws; if PRODUCT is null, ToList
            // throws ArgumentNullException instead of returning an empty list.
            objekty.online.Brennenstuhl.DuzyXML.BMECATT_NEW_CATALOGPRODUCT[] _sql = ConversionHelper.XMLToObject<objekty.online.Brennenstuhl.DuzyXML.BMECAT>(_file).T_NEW_CATALOG.PRODUCT;

            return _sql.ToList();
        }
        public List<objekty.online.Brennenstuhl.DuzyXML.BMECATT_NEW_CATALOGCATALOG_GROUP_SYSTEMCATALOG_STRUCTURE> SerializeCategoriesXML(string _file)
        {
            var _sql = ConversionHelper.XMLToObject<objekty.online.Brennenstuhl.DuzyXML.BMECAT>(_file).T_NEW_CATALOG.CATALOG_GROUP_SYSTEM.CATALOG_STRUCTURE;

            return _sql.ToList();
        }
        public List<ixraLio.objekty.online.Brennenstuhl.DuzyXML.BMECATT_NEW_CATALOGARTICLE_TO_CATALOGGROUP_MAP> SerializeMapsXML(string _file)
        {
            var _sql = ConversionHelper.XMLToObject<objekty.online.Brennenstuhl.DuzyXML.BMECAT>(_file).T_NEW_CATALOG.ARTICLE_TO_CATALOGGROUP_MAP;

            return _sql.ToList();
        }
        #endregion
    }

}
