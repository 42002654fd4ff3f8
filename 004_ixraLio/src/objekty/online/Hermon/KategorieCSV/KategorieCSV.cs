/*
 * Maps a two-column CSV of product code and category with CsvHelper. Columns are mapped by
 * position, so header names do not matter.
 */
using System;
using System.Reflection;
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.Hermon.KategorieCSV
{
    [Obfuscation]
    public class Kategorie
    {
        public string KodTowaru { get; set; }
        public string Kategoria { get; set; }
    }
    public sealed class KategorieMap : ClassMap<Kategorie>
    {
        public KategorieMap()
        {
            Map(m => m.KodTowaru).Index(0);
            Map(m => m.Kategoria).Index(1);
        }
    }
}
