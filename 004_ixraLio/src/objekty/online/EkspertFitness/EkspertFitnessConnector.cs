/*
 * Turns the large and small product XML files into lists of product objects by deserializing each
 * with ConversionHelper.XMLToObject and copying the root's product array into a List. No exception
 * is caught here, so read or parse errors reach the caller.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.EkspertFitness.DuzyXML;
using ixraLio.objekty.online.EkspertFitness.MalyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.EkspertFitness
{
    class EkspertFitnessConnector
    {
        public List<DuzyXML.productsProduct> PrzetworzProduktyDuzy(string _file)
        {
            return ConversionHelper.XMLToObject<DuzyXML.products>(_file).product.ToList();
        }

        public List<MalyXML.productsProduct> PrzetworzMalyXML(string file)
        {
            return ConversionHelper.XMLToObject<MalyXML.products>(file).product.ToList();
        }
    }
}
