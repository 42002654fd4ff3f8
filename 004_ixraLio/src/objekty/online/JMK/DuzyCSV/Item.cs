/*
 * Describes one row of a 28-column feed as text properties and binds each one to a fixed column
 * position, 0 to 27, not to a header name.
 */
using CsvHelper.Configuration.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace ixraLio.objekty.online.JMK.DuzyCSV
{
    public class Item
    {

        public string Kod_Producenta { get; set; }
        public string Ean { get; set; }
        public string Id_JMK { get; set; }
        public string Producent { get; set; }
        public string Bieżnik { get; set; }
        public string Sezon { get; set; }
        public string Rodzaj { get; set; }
        public string Nazwa { get; set; }
        public string Szerokosc { get; set; }
        public string Profil { get; set; }
        public string Srednica { get; set; }
        public string Indeks_Predkosci_1 { get; set; }
        public string Indeks_Predkosci_2 { get; set; }
        public string Indeks_Nosnosc_1 { get; set; }
        public string Indeks_Nosnosc_2 { get; set; }
        public string Zamiennik { get; set; }
        /// <summary>
        /// Inside Item this property hides the System namespace, so framework types used here must
        /// be written with global::System.
        /// </summary>
        public string System { get; set; }
        /// <summary>
        /// Quantities and prices stay raw text, so no number format or culture is applied while
        /// reading.
        /// </summary>
        public string Magazyn_1_Ilosc { get; set; }
        public string Magazyn_2_Ilosc { get; set; }
        public string Cena_Detal_Netto { get; set; }
        public string Cena_Klient_Netto { get; set; }
        public string Opor_Toczenia { get; set; }
        public string Przyczepnosc { get; set; }
        public string Halas_Klasa { get; set; }
        public string Halas_dB { get; set; }
        public string Dot { get; set; }
        public string Konstrukcja { get; set; }
        public string Masa_Brutto { get; set; }


    }

    /// <summary>
    /// Columns are matched by position, so the file's column order must stay as listed. An inserted
    /// or moved column shifts every later value into the wrong property, while renaming a header
    /// changes nothing. A row with fewer than 28 fields makes CsvHelper throw on read by default.
    /// </summary>
    public sealed class ItemMap : CsvHelper.Configuration.ClassMap<Item>
    {
        public ItemMap()
        {
            
            // Example: for a row starting "A;B;C", Kod_Producenta gets A, Ean gets B and Id_JMK
            // gets C.
            Map(m => m.Kod_Producenta).Index(0);
            Map(m => m.Ean).Index(1);
            Map(m => m.Id_JMK).Index(2);
            Map(m => m.Producent).Index(3);
            Map(m => m.Bieżnik).Index(4);
            Map(m => m.Sezon).Index(5);
            Map(m => m.Rodzaj).Index(6);
            Map(m => m.Nazwa).Index(7);
            Map(m => m.Szerokosc).Index(8);
            Map(m => m.Profil).Index(9);
            Map(m => m.Srednica).Index(10);
            Map(m => m.Indeks_Predkosci_1).Index(11);
            Map(m => m.Indeks_Predkosci_2).Index(12);
            Map(m => m.Indeks_Nosnosc_1).Index(13);
            Map(m => m.Indeks_Nosnosc_2).Index(14);
            Map(m => m.Zamiennik).Index(15);
            Map(m => m.System).Index(16);
            Map(m => m.Magazyn_1_Ilosc).Index(17);
            Map(m => m.Magazyn_2_Ilosc).Index(18);
            Map(m => m.Cena_Detal_Netto).Index(19);
            Map(m => m.Cena_Klient_Netto).Index(20);
            Map(m => m.Opor_Toczenia).Index(21);
            Map(m => m.Przyczepnosc).Index(22);
            Map(m => m.Halas_Klasa).Index(23);
            Map(m => m.Halas_dB).Index(24);
            Map(m => m.Dot).Index(25);
            Map(m => m.Konstrukcja).Index(26);
            Map(m => m.Masa_Brutto).Index(27);
        }
    }
}
