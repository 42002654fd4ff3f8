/*
 * Turns one argument into a Plik object through ConversionHelper.XMLToObject and returns its
 * Towary entries as a new list; a null Towary array makes ToList throw.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ixraLio.Helpers;
using ixraLio.TranformtionHelper;
using ixraLio.objekty.online.RowerSport.DuzyXML;


namespace ixraLio.objekty.online.RowerSport
{
    class RowerSportConnector
    {
        public List<PlikTowar> PrzetworzProduktyDuzy(string _file)
        {
            Plik plik = ConversionHelper.XMLToObject<Plik>(_file);
            return plik.Towary.ToList();
        }
    }
}
