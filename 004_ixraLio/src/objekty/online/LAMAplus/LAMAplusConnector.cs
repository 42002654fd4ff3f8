/*
 * Turns LAMAplus XML feed files into lists of catalog entries. PrzetworzProduktyDuzy decodes the
 * product file itself before deserializing it, while PrzetworzCenyStanyMaly passes the path of the
 * stock and price file straight to the helper.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ixraLio.objekty.online.LAMAplus
{
    class LAMAplusConnector
    {
        /// <summary>
        /// produkty
        /// </summary>
        public List<DuzyXML.KATALOGZBOZI> PrzetworzProduktyDuzy(string _file)
        {
            var b = File.ReadAllBytes(_file);
            // The bytes are always decoded as windows-1250, whatever encoding the file itself
            // declares.
            var filestring = Encoding.GetEncoding("windows-1250").GetString(b);

            // If ZBOZI comes back null, ToList throws ArgumentNullException instead of returning
            // an empty list.
            var arr = Helpers.ConversionHelper.XMLStringToObject<DuzyXML.KATALOG>(filestring).ZBOZI.ToList();
            return arr;
        }

        /// <summary>
        /// stany ceny
        /// </summary>
        public List<StanyICenyXML.KATALOGZBOZI_S> PrzetworzCenyStanyMaly(string _file)
        {
            var arr = Helpers.ConversionHelper.XMLToObject<StanyICenyXML.KATALOG>(_file).ZBOZI_S.ToList();
            return arr;
        }
    }
}
