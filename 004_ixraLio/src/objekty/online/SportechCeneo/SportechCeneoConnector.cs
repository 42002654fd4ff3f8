using ixraLio.Helpers;
using ixraLio.objekty.online.Sportvida.Local.Xml;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ixraLio.objekty.online.SportechCeneo.DuzyXML;

namespace ixraLio.objekty.online.SportechCeneo
{
    class SportechCeneoConnector
    {
        /// <summary>
        /// Returns only the offers of the single group element; it throws if the group or its o
        /// elements are missing, because o is then null.
        /// </summary>
        public List<offersGroupO> PrzetworzDuzyXML(string file)
        {
            return file.XMLToObject<offers>().group.o.ToList();
        }
    }
}
