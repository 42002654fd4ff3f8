/*
 * Tells CsvHelper which CSV column fills each Item property: six by header name, the last by
 * position.
 */
using CsvHelper.Configuration;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace ixraLio.objekty.online.WmMotor.DuzyCSV
{
    public sealed class ItemMap : CsvHelper.Configuration.ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.Lp,true).Name("Lp");
            Map(m => m.Symbol,true).Name("Symbol");
            Map(m => m.Nazwa,true).Name("Nazwa");
            Map(m => m.Jednostka, true).Name("Jednostka");
            Map(m => m.Stan, true).Name("Stan");
            Map(m => m.CenaNetto, true).Name("Cena netto");
            // Zero-based index 6 is the seventh column, read whatever its header says.
            Map(m => m.CenaNettoDetaliczna, true).Index(6);
        }
        
    }
}
