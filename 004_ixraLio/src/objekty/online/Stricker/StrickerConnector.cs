/*
 * Turns Stricker XML feed files into objects through ConversionHelper.XMLToObject:
 * PrzetworzDuzyXML returns the deserialized product tree as it is, and PrzetworzStanyXML returns
 * only the Stock entries of the stock file, copied into a new list.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.Stricker.StanyXML.NEW;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Stricker
{
    class StrickerConnector
    {
        public Stricker.DuzyXML.ArrayOfProductTree PrzetworzDuzyXML(String file)
        {
            Stricker.DuzyXML.ArrayOfProductTree test = ConversionHelper.XMLToObject<Stricker.DuzyXML.ArrayOfProductTree>(file);

            return test;
        }

        public List<ArrayOfStockStock> PrzetworzStanyXML(String file)
        {
            List<ArrayOfStockStock> wynik = ConversionHelper.XMLToObject<Stricker.StanyXML.NEW.ArrayOfStock>(file).Stock;

            return wynik.ToList();
        }
    }

}
