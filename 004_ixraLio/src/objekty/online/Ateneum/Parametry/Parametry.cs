/*
 * Describes one Ateneum parameter record as eighteen string properties and binds each one to a
 * fixed column position, so the records are read by index regardless of any header text.
 */
using CsvHelper.Configuration;
using System;
using System.Linq;

namespace ixraLio.objekty.online.Ateneum.Parametry
{
    /// <summary>
    /// Every value stays a string, including the year, page count and premiere date, so any
    /// conversion is up to the code using these items.
    /// </summary>
    public class Item
    {
        public string Identyfikator { get; set; }
        public string Wydawnictwo { get; set; }
        public string Autor { get; set; }
        public string RokWydania { get; set; }
        public string DataPremiery { get; set; }
        public string Seria { get; set; }
        public string Przedmiot { get; set; }
        public string Klasa { get; set; }
        public string NrDopuszczenia { get; set; }
        public string Oprawa { get; set; }
        public string Format { get; set; }
        public string IloscStron { get; set; }
        public string Producent { get; set; }
        public string Material { get; set; }
        public string Wymiary { get; set; }
        public string LiczbaElementow { get; set; }
        public string GrupaWiekowa { get; set; }
        public string Opakowanie { get; set; }
    }

    /// <summary>
    /// The indexes run from 0 to 17 in the same order as Item's properties. Inserting a column in
    /// the data means renumbering every later mapping, or values shift into the wrong properties.
    /// </summary>
    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.Identyfikator, true).Index(0, -1);
            Map(m => m.Wydawnictwo, true).Index(1, -1);
            Map(m => m.Autor, true).Index(2, -1);
            Map(m => m.RokWydania, true).Index(3, -1);
            Map(m => m.DataPremiery, true).Index(4, -1);
            Map(m => m.Seria, true).Index(5, -1);
            Map(m => m.Przedmiot, true).Index(6, -1);
            Map(m => m.Klasa, true).Index(7, -1);
            Map(m => m.NrDopuszczenia, true).Index(8, -1);
            Map(m => m.Oprawa, true).Index(9, -1);
            Map(m => m.Format, true).Index(10, -1);
            Map(m => m.IloscStron, true).Index(11, -1);
            Map(m => m.Producent, true).Index(12, -1);
            Map(m => m.Material, true).Index(13, -1);
            Map(m => m.Wymiary, true).Index(14, -1);
            Map(m => m.LiczbaElementow, true).Index(15, -1);
            Map(m => m.GrupaWiekowa, true).Index(16, -1);
            Map(m => m.Opakowanie, true).Index(17, -1);
        }
    }
}
