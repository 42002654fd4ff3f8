/*
 * Thin wrappers that pass a file argument to ConversionHelper.XMLToObject with the root type of
 * each feed: products, categories or availability. Three different classes named items are told
 * apart by namespace. The unqualified items is the one from ProduktyXML, through its using
 * directive.
 */
using Newtonsoft.Json;
using ixraLio.objekty.online.Powerbike.ProduktyXML;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.Powerbike
{
    class PowerbikeConnector
    {
        public items PrzetworzProduktyXML(string file)
        {
            return ConversionHelper.XMLToObject<items>(file);
        }

        public ixraLio.objekty.online.Powerbike.KategorieXML.items PrzetworzKategorieXML(string file)
        {
            return ConversionHelper.XMLToObject<ixraLio.objekty.online.Powerbike.KategorieXML.items>(file);
        }
        public ixraLio.objekty.online.Powerbike.DostepnoscXML.items PrzetworzStanyXML(string file)
        {
            return ConversionHelper.XMLToObject<ixraLio.objekty.online.Powerbike.DostepnoscXML.items>(file);
        } 
    }
}
