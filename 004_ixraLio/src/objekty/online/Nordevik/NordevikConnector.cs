/*
 * Turns each kind of downloaded XML file into a list of records. Each method deserializes the file
 * at the given path through ConversionHelper.XMLToObject into the matching root type, then copies
 * that root's repeated element array into a List. The methods keep no state and can be called in
 * any order and as often as needed.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.Nordevik.CenyXML;
using ixraLio.objekty.online.Nordevik.DostepnoscXML;
using ixraLio.objekty.online.Nordevik.DuzyXML;
using ixraLio.objekty.online.Nordevik.KategorieXML;
using ixraLio.objekty.online.Nordevik.ProducentXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Nordevik
{
    class NordevikConnector
    {
        public List<ProducentXML.xmlBrand> PrzetworzProducenciXML(string file)
        {
            // Deserializes, then reads brand. If the root object or its brand array is null, the
            // member access or ToList throws, so the caller sees an exception rather than an empty
            // list.
            ProducentXML.xml XMLProducenci = ConversionHelper.XMLToObject<ProducentXML.xml>(file);
            return XMLProducenci.brand.ToList();
        }

        public List<DuzyXML.xmlProduct> PrzetworzProduktyXML(string file)
        {
            DuzyXML.xml XMLProdukty = ConversionHelper.XMLToObject<DuzyXML.xml>(file);
            return XMLProdukty.product.ToList();
        }

        public List<CenyXML.xmlProduct> PrzetworzCenyXML(string file)
        {
            CenyXML.xml XMLCeny = ConversionHelper.XMLToObject<CenyXML.xml>(file);
            return XMLCeny.product.ToList();
        }

        public List<KategorieXML.xmlCategory> PrzetworzKategorieXML(string file)
        {
            KategorieXML.xml XMLKategorie = ConversionHelper.XMLToObject<KategorieXML.xml>(file);
            return XMLKategorie.category.ToList();
        }

        public List<DostepnoscXML.xmlProduct> PrzetworzStanyXML(string file)
        {
            DostepnoscXML.xml XMLStany = ConversionHelper.XMLToObject<DostepnoscXML.xml>(file);
            return XMLStany.product.ToList();
        }
    }
}
