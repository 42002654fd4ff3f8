/*
 * Turns downloaded Topex files into objects through ConversionHelper.XMLToObject. The catalog file
 * yields its Item list as is, and the price file yields its Price list split by ChunkBy into
 * batches sized by chunkSize.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Topex
{
    class TopexConnector
    {
        public List<DuzyXML.CatalogItem> PrzetworzProduktyDuzyXML(string _file)
        {

            var result = ixraLio.Helpers.ConversionHelper.XMLToObject<DuzyXML.Catalog>(_file).Item;


            return result;

        }
        /// <summary>
        /// Generowanie list produkatów w paczkach
        /// </summary>
        /// <param name="_file"></param>
        /// <returns></returns>
        public List<List<MalyXML.PricesListPrice>> PrzetworzProduktyMalyXML(string _file, int chunkSize)
        {

            var xmlDoc = ixraLio.Helpers.ConversionHelper.XMLToObject<MalyXML.PricesList>(_file);

            var query = xmlDoc.Price.ChunkBy(chunkSize);

            return query;
        }
    }
}
