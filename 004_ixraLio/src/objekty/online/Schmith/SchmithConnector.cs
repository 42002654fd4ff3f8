/*
 * Turns a UTF-8 stock file with semicolon delimiters and double-quote quoting into lists of item
 * objects split into chunks, using the project's CSV transformation helper. The two methods set
 * the same options and differ only in the namespace handed to the helper and in the Item type they
 * cast to. Each namespace matches one of the two StanyCSV folders, where classes named Item and
 * ItemMap are defined. Any failure, from a missing file to a cast that does not fit, yields null
 * instead of an exception.
 */
using ixraLio.objekty.online.Schmith.StanyCSV;
using ixraLio.objekty.online.Schmith.StanyCSV.MPM24;
using ixraLio.TranformtionHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ixraLio.objekty.online.Schmith
{
    class SchmithConnector
    {
               
        public List<List<StanyCSV.Item>> PrzetworzStanyCSV(string _file, int chunk)
        {
            try{
                CSV factory = new CSV();
                factory.DefineRootElement("ItemMap");
                factory.DefineItemElement("Item");
                factory.DefineEncoding("UTF-8");

                factory.DefineQuote('\"');
                factory.DefineDelimiter(";");

                factory.DefineNamespace("ixraLio.objekty.online.Schmith.StanyCSV");

                // File.ReadAllText loads the whole file into memory. The helper's result is cast
                // item by item, so an object of another type throws InvalidCastException, which
                // the catch turns into null.
                var items = factory.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<StanyCSV.Item>().ToList();
                // The chunk size is passed straight to ChunkBy; no check on its value is made
                // here.
                return items.ChunkBy(chunk);
            }catch(Exception){
                return null;
            }
        }

        /// <summary>
        /// Same steps as PrzetworzStanyCSV, but with the MPM24 namespace and Item type.
        /// </summary>
        public List<List<Schmith.StanyCSV.MPM24.Item>> PrzetworzStanyCSVMPM24(string _file, int chunk) {
            try
            {
                CSV factory = new CSV();
                factory.DefineRootElement("ItemMap");
                factory.DefineItemElement("Item");
                factory.DefineEncoding("UTF-8");

                factory.DefineQuote('\"');
                factory.DefineDelimiter(";");

                factory.DefineNamespace("ixraLio.objekty.online.Schmith.StanyCSV.MPM24");

                var items = factory.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<Schmith.StanyCSV.MPM24.Item>().ToList();
                return items.ChunkBy(chunk);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
