/*
 * Maps a stock row to Item and SoH, both kept as text, so quantities arrive unparsed and any
 * conversion is left to the caller.
 */
using CsvHelper.Configuration;
using System.Security;

namespace ixraLio.objekty.online.Portwest.DefinicjeNew
{
    public class StanMagazynowy
    {
        public string Item { get; set; }
        public string SoH { get; set; }
    }

    public sealed class StanMagazynowyMap : ClassMap<StanMagazynowy>
    {
        public StanMagazynowyMap()
        {
            Map(m => m.Item).Name("Item");
            Map(m => m.SoH).Name("SoH");
        }
    }
}
