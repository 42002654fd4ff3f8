using CsvHelper.Configuration;

namespace ixraLio.objekty.online.Hermon.DuzyCSV
{
    /// <summary>
    /// Columns are bound by position only, so a supplier file with reordered columns fills the
    /// wrong fields without any error. Headers are not matched by name.
    /// </summary>
    public sealed class ProduktyMap : ClassMap<Produkty>
    {
        public ProduktyMap()
        {
            // Optional lets a shorter row leave the later fields at their defaults instead of
            // failing the read.
            Map(m => m.KodTowaru).Optional().Index(0);
            Map(m => m.NazwaTowaru).Optional().Index(1);
            Map(m => m.KodKreskowy).Optional().Index(2);
            Map(m => m.JednostkaSprzedazy).Optional().Index(3);
            Map(m => m.KodCN).Optional().Index(4);
            Map(m => m.MasaBrutto).Optional().Index(5);
            Map(m => m.GrupaTowarowa).Optional().Index(6);
            Map(m => m.CenaNettoPoRabacie).Optional().Index(7);
            Map(m => m.Wal).Optional().Index(8);
            Map(m => m.StanTowaru).Optional().Index(9);
            Map(m => m.UwagiDoTowaru).Optional().Index(10);

            /* Optional() - pole moze nie istnieć lub  zawierać wartość NULL
             * 
             * Index() - jeżeli nazwy w pliku CSV są inne niż w składnikach 
             * klasy można określać nazwy względem ich pozycji.
             */
        }
    }
}
