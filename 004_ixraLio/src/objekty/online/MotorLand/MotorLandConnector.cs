/*
 * Turns MotorLand XML into lists of product records. Each method deserializes its argument through
 * ConversionHelper.XMLStringToObject into one of two products roots, the full product feed or the
 * descriptions feed, then copies the product array into a new List.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.MotorLand.DuzyXML;
using ixraLio.objekty.online.MotorLand.OpisyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.MotorLand
{
    public class MotorLandConnector
    {
        public List<DuzyXML.productsProduct> PrzetworzDuzyXML(string file)
        {          
            return ConversionHelper.XMLStringToObject<DuzyXML.products>(file).product.ToList();
        }
        public List<OpisyXML.productsProduct> PrzetworzOpisyXML(string file)
        {
           return ConversionHelper.XMLStringToObject<OpisyXML.products>(file).product.ToList();
        }
    }
}
