namespace ixraLio.objekty.online.SoldeLia
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Reads the three feed files into lists. A root with no items yields a null array, and ToList
    /// then throws ArgumentNullException.
    /// </summary>
    class SoldeLiaConnector
    {
        public List<DuzyXML.productsProduct> PrzetworzDuzyXML(string file)
        {
            // Deserialization errors propagate to the caller; nothing is caught here.
            var temp = Helpers.ConversionHelper.XMLToObject<DuzyXML.products>(file);
            return temp.product.ToList();
        }

        public List<CenyXML.CenyProduktowCenaProduktu> PrzetworzCenyXML(string file)
        {
            var temp = Helpers.ConversionHelper.XMLToObject<CenyXML.CenyProduktow>(file);
            return temp.CenaProduktu.ToList();
        }

        public List<StanyXML.productsProduct> PrzetworzStanyXML(string file)
        {
            var temp = Helpers.ConversionHelper.XMLToObject<StanyXML.products>(file);
            return temp.product.ToList();
        }

    }
}
