/*
 * Describes one row of a CSV product file and binds its 22 columns to properties by position with
 * CsvHelper. Every property is a string, so CsvHelper does no type conversion, and any number or
 * flag stays as text for the caller to parse.
 */
using System;
using System.Linq;
using CsvHelper.Configuration;
namespace ixraLio.objekty.online.Merkury.DuzyCSV
{
    /// <summary>
    /// A plain data holder filled by CsvHelper through ItemMap. For that it needs a public
    /// parameterless constructor and settable properties.
    /// </summary>
    public class Item
    {
        public string zdjęcie { get; set; }
        public string ean { get; set; }
        public string nazwa { get; set; }
        public string id_tema { get; set; }
        public string vat { get; set; }
        public string PKWiU { get; set; }
        public string producent { get; set; }
        public string marka { get; set; }
        public string stan { get; set; }
        public string ilosc_box_display { get; set; }
        public string ilosc_w_kartonie { get; set; }
        public string ilosc_na_palecie { get; set; }
        public string link_do_foto { get; set; }
        public string opis { get; set; }
        public string sklad { get; set; }
        public string bez_cukru { get; set; }
        public string bez_glutenu { get; set; }
        public string bez_laktozy { get; set; }
        public string vege { get; set; }
        public string certyfikat_bio { get; set; }
        public string inne_certyfikaty { get; set; }
        public string cena_klienta { get; set; }
    }
    /// <summary>
    /// Columns are bound by Index, not by header name. A header row with different wording still
    /// maps, but inserting or reordering a column shifts every later property.
    /// </summary>
    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.zdjęcie).Index(0);
            Map(m => m.ean).Index(1);
            Map(m => m.nazwa).Index(2);
            Map(m => m.id_tema).Index(3);
            Map(m => m.vat).Index(4);
            Map(m => m.PKWiU).Index(5);
            Map(m => m.producent).Index(6);
            Map(m => m.marka).Index(7);
            Map(m => m.stan).Index(8);
            Map(m => m.ilosc_box_display).Index(9);
            Map(m => m.ilosc_w_kartonie).Index(10);
            Map(m => m.ilosc_na_palecie).Index(11);
            Map(m => m.link_do_foto).Index(12);
            Map(m => m.opis).Index(13);
            Map(m => m.sklad).Index(14);
            Map(m => m.bez_cukru).Index(15);
            Map(m => m.bez_glutenu).Index(16);
            Map(m => m.bez_laktozy).Index(17);
            Map(m => m.vege).Index(18);
            Map(m => m.certyfikat_bio).Index(19);
            Map(m => m.inne_certyfikaty).Index(20);
            // Index 21 is the 22nd field. If a row has more fields, this map ignores the extra
            // ones.
            Map(m => m.cena_klienta).Index(21);
        }
    }
}
