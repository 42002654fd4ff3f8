/*
 * Holds one product-parameter row from a feed as three strings, matched by header name. The
 * "Wartość" header must keep its Polish ś to match.
 */
using CsvHelper.Configuration.Attributes;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.objekty.online.Italiano.ParametryCSV
{
    public class Parametry
    {
        public string KodProduktu { get; set; }
        public string Parametr { get; set; }
        public string Wartosc { get; set; }



    }

    public sealed class ParametryMap : CsvHelper.Configuration.ClassMap<Parametry>
    {
        public ParametryMap()
        {

            Map(m => m.KodProduktu).Name("Kod produktu");
            Map(m => m.Parametr).Name("Parametr");
            Map(m => m.Wartosc).Name("Wartość");
            

        }
    }
}
