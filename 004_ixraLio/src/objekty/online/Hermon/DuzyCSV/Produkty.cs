/*
 * Holds one row of the large product CSV that online.cs downloads over FTP. Every column, price,
 * gross mass and stock included, is kept as raw text, and GetStany there reads only KodTowaru from
 * these rows.
 */
using CsvHelper.Configuration;
using System.Reflection;

namespace ixraLio.objekty.online.Hermon.DuzyCSV
{
    [Obfuscation]
    public class Produkty
    {
        public string KodTowaru { get; set; }
        public string NazwaTowaru { get; set; }
        public string KodKreskowy { get; set; }
        public string JednostkaSprzedazy { get; set; }
        public string KodCN { get; set; }
        public string MasaBrutto { get; set; }
        public string GrupaTowarowa { get; set; }
        public string CenaNettoPoRabacie { get; set; }
        public string Wal { get; set; }
        public string StanTowaru { get; set; }
        public string UwagiDoTowaru { get; set; }
    }
}
