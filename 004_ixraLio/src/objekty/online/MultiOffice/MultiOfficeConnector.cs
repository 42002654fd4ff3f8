/*
 * Turns a local semicolon-delimited CSV file into typed rows through the CSV transformer, using
 * one of two row shapes: a short one with four fields and a long one with eleven. Each shape comes
 * with a CsvHelper ClassMap that binds its properties to column positions. Both methods configure
 * the transformer the same way and differ only in the namespace they pass and the type they cast
 * the result to. Any exception makes them return null rather than a list.
 */
using ixraLio.objekty.online.Hjc;
using ixraLio.objekty.online.MultiOffice;
using ixraLio.TranformtionHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;

namespace ixraLio.objekty.online.MultiOffice
{
    class MultiOfficeConnector
    {
        public List<DuzyCSV.Item> PrzetworzDuzyCSV(string _file, int chunk)
        {
            try
            {
                var transformer = new CSV();
                transformer.DefineRootElement("ItemMap");
                transformer.DefineItemElement("Item");
                transformer.DefineEncoding("UTF-8");
                transformer.DefineDelimiter(";");
                transformer.DefineFirstRowHeader(true);
                // Only this line and the Cast below tie the method to the long row shape;
                // PrzetworzMalyCSV passes the other namespace at the same step.
                transformer.DefineNamespace(typeof(DuzyCSV.Item).Namespace);            
                var output = transformer.GetTransformatedObject(System.IO.File.ReadAllText(_file));
                // Cast throws if XMLObject holds elements of another type, and the catch then
                // turns that into null.
                return output.XMLObject.Cast<DuzyCSV.Item>().ToList();
            }
            catch
            {
                // Callers get null for any failure, whether the file is unreadable, the format is
                // wrong or the cast fails.
                return null;
            }
        }

        public List<MalyCSV.Item> PrzetworzMalyCSV(string _file, int chunk)
        {
            try
            {
                var transformer = new CSV();
                transformer.DefineRootElement("ItemMap");
                transformer.DefineItemElement("Item");
                transformer.DefineEncoding("UTF-8");
                transformer.DefineDelimiter(";");
                transformer.DefineFirstRowHeader(true);
                transformer.DefineNamespace(typeof(MalyCSV.Item).Namespace);
                var output = transformer.GetTransformatedObject(System.IO.File.ReadAllText(_file));
                return output.XMLObject.Cast<MalyCSV.Item>().ToList();
            }
            catch
            {
                return null;
            }
        }
    }

}

namespace ixraLio.objekty.online.MultiOffice.MalyCSV
{
    public class Item
    {
        public string KodTowaru { get; set; }
        public string NazwaTowaru { get; set; }
        public string CenaNetto { get; set; }
        public string Stan { get; set; }
    }

    /// <summary>
    /// Column 3 is skipped. The short shape reads code, name and net price from columns 0 to 2 and
    /// stock from column 4, the same positions these four fields have in the long shape.
    /// </summary>
    public sealed class ItemMap : CsvHelper.Configuration.ClassMap<Item>
    {
        public ItemMap()
        {           
            Map(m => m.KodTowaru).Index(0);
            Map(m => m.NazwaTowaru).Index(1);
            Map(m => m.CenaNetto).Index(2);
            Map(m => m.Stan).Index(4);
        }
    }
}

namespace ixraLio.objekty.online.MultiOffice.DuzyCSV
{
    public class Item
    {
        public string KodTowaru { get; set; }
        public string NazwaTowaru { get; set; }
        public string CenaNetto { get; set; }
        public string JestWiecej { get; set; }
        public string Stan { get; set; }
        public string Jm { get; set; }
        public string NazwaKategorii { get; set; }
        public string Producent { get; set; }
        public string EAN { get; set; }
        public string LinkDoProduktu { get; set; }
        public string LinkiDoZdjec { get; set; }
    }

    /// <summary>
    /// Maps every column from 0 through 10 in order, one per property.
    /// </summary>
    public sealed class ItemMap : CsvHelper.Configuration.ClassMap<Item>
    {
        public ItemMap()
        {           
            Map(m => m.KodTowaru).Index(0);
            Map(m => m.NazwaTowaru).Index(1);
            Map(m => m.CenaNetto).Index(2);
            Map(m => m.JestWiecej).Index(3);
            Map(m => m.Stan).Index(4);
            Map(m => m.Jm).Index(5);
            Map(m => m.NazwaKategorii).Index(6);
            Map(m => m.Producent).Index(7);
            Map(m => m.EAN).Index(8);
            Map(m => m.LinkDoProduktu).Index(9);
            Map(m => m.LinkiDoZdjec).Index(10);
        }
    }
}
