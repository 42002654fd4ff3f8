/*
 * Binds each Stany property to its CSV header by name; "Dostępne" must keep its Polish letter to
 * match.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.MiroMark.Definicje
{
    public sealed class StanyMap : ClassMap<Stany>
    {
        public StanyMap()
        {
            Map(m => m.Symbol).Name("Symbol");
            Map(m => m.Nazwa).Name("Nazwa");
            Map(m => m.Dostepne).Name("Dostępne");
        }
    }
}
