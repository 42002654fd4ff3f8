/*
 * Turns the two downloaded feeds into lists: each method passes its input to
 * ConversionHelper.XMLToObject with the matching generated products class and returns that class's
 * repeated child elements as a List.
 */
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;

using ixraLio.objekty.online.EcoTrade.DuzyXML;
using System.Xml.Serialization;
using ixraLio.Helpers;
using Chilkat;

namespace ixraLio.objekty.online.EcoTrade
{
    class EcoTradeConnector
    {

        public List<productsItem> PrzetworzDuzyXML(string file)
        {
     
            var p = ConversionHelper.XMLToObject<products>(file); 


           return p.item.ToList();
        }



        /// <summary>
        /// Both feed namespaces declare a class named products, so the stock-feed types are written
        /// with full names here.
        /// </summary>
        public List<ixraLio.objekty.online.EcoTrade.StanyXML.productsProduct> PrzetworzStanyXML(string file)
        {

            var p = ConversionHelper.XMLToObject<ixraLio.objekty.online.EcoTrade.StanyXML.products>(file);




            return p.product.ToList();
        }

    }
}
