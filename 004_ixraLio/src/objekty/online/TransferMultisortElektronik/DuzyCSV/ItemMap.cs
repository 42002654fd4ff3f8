/*
 * Fills an Item from one CSV row by column position rather than by header name, using the 33
 * columns numbered 0 to 32. CsvHelper applies these positions only when this map is registered on
 * the reader's context before records are read.
 */
using CsvHelper.Configuration;
using System;
using System.Linq;

namespace ixraLio.objekty.online.TransferMultisortElektronik.DuzyCSV
{
    /// <summary>
    /// Each Index is a zero-based column number. If the file's columns are reordered and these
    /// indexes are not, values land in the wrong properties, or conversion fails where the target
    /// types differ.
    /// </summary>
    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.TME_symbol).Index(0);
            Map(m => m.symbol_producenta).Index(1);
            Map(m => m.producent).Index(2);
            Map(m => m.URL_producent).Index(3);
            Map(m => m.opis).Index(4);
            Map(m => m.jednostka_sprzedazy).Index(5);
            Map(m => m.parametry).Index(6);
            Map(m => m.kategoria).Index(7);
            Map(m => m.URL_produkt).Index(8);
            Map(m => m.dokumentacja).Index(9);
            Map(m => m.zdjecie).Index(10);
            Map(m => m.klasyfikacja_ABC).Index(11);
            Map(m => m.ROHS).Index(12);
            Map(m => m.MOQ).Index(13);
            Map(m => m.wielokrotnosc).Index(14);
            Map(m => m.grupa_materialowa).Index(15);
            Map(m => m.dostepna_ilosc).Index(16);
            Map(m => m.dostepnosc).Index(17);
            Map(m => m.niebiezpieczny).Index(18);
            Map(m => m.powiazane_produkty).Index(19);
            Map(m => m.CUZ).Index(20);
            Map(m => m.prepack).Index(21);
            // Columns 22 to 31 hold five pairs, each cena value directly before its ilosc value.
            // Column 32, waluta, closes the row.
            Map(m => m.cena1).Index(22);
            Map(m => m.ilosc1).Index(23);
            Map(m => m.cena2).Index(24);
            Map(m => m.ilosc2).Index(25);
            Map(m => m.cena3).Index(26);
            Map(m => m.ilosc3).Index(27);
            Map(m => m.cena4).Index(28);
            Map(m => m.ilosc4).Index(29);
            Map(m => m.cena5).Index(30);
            Map(m => m.ilosc5).Index(31);
            Map(m => m.waluta).Index(32);
        }
    }
}
