/*
 * Turns three SoldeLia XML files into lists. Each method deserializes the file with
 * ConversionHelper.XMLToObject into that feed's root type, then copies its repeated element array
 * into a List.
 */
namespace ixraLio.objekty.online.SoldeLia
{
    using System.Collections.Generic;
    using System.Linq;

    class SoldeLiaConnector
    {
        public List<DuzyXML.ProduktyProdukt> PrzetworzDuzyXML(string file)
        {
            var temp = Helpers.ConversionHelper.XMLToObject<DuzyXML.Produkty>(file);
            // ToList throws ArgumentNullException if the array is null.
            return temp.Produkt.ToList();
        }

        public List<CenyXML.CenyProduktowCenaProduktu> PrzetworzCenyXML(string file)
        {
            var temp = Helpers.ConversionHelper.XMLToObject<CenyXML.CenyProduktow>(file);
            return temp.CenaProduktu.ToList();
        }

        public List<StanyXML.StanyProduktowStanProduktu> PrzetworzStanyXML(string file)
        {
            var temp = Helpers.ConversionHelper.XMLToObject<StanyXML.StanyProduktow>(file);
            return temp.StanProduktu.ToList();
        }

    }
}
