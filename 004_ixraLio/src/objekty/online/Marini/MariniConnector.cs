using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ixraLio.objekty.online.Marini.DuzyXML;
using ixraLio.Helpers;
using System.Windows.Forms;

namespace ixraLio.objekty.online.Marini
{
    /// <summary>
    /// Turns the Marini feed into a list of b2b records.
    /// </summary>
    class MariniConnector
    {
        /// <summary>
        /// DO IMPORT - pobieranie i przetwarzanie produktów
        /// </summary>
        /// <param name="_file">URL adres pliku XML</param>
        public List<MARINIB2b> PrzetworzProduktyDuzy(string _file)
        {                       
            // Throws a NullReferenceException when the root holds no b2b elements, because the
            // array stays null.
            return ConversionHelper.XMLToObject<MARINI>(_file).b2b.ToList();            
        }
    }
}
