/*
 * Turns a semicolon-delimited price file into a list of Item objects from the Ceny namespace. The
 * CSV helper is configured first and then given the whole file text at once. Any failure along the
 * way, such as an unreadable file or a failed conversion, returns null instead of throwing.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.SnANowy.Ceny;
using ixraLio.TranformtionHelper;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.IO;
using System.IO.Packaging;
using System.Linq;

namespace ixraLio.objekty.online.SnANowy
{
    class SnANowyConnector
    {
        public List<Item> PrzetworzCeny(string _file)
        {
            try
            {
                ixraLio.TranformtionHelper.CSV transformationHelper = new ixraLio.TranformtionHelper.CSV();

                transformationHelper.DefineRootElement("ItemMap");
                transformationHelper.DefineItemElement("Item");
                transformationHelper.DefineEncoding("UTF-8");
                transformationHelper.DefineQuote(null);
                transformationHelper.DefineDelimiter(";");
                transformationHelper.DefineNamespace("ixraLio.objekty.online.SnANowy.Ceny");

                var localObjects = transformationHelper.GetTransformatedObject(File.ReadAllText(_file)).XMLObject;

                // Cast throws on the first element that is not an Item, and the catch below turns
                // that into a null result as well.
                return ((System.Collections.IEnumerable)localObjects).Cast<Item>().ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
