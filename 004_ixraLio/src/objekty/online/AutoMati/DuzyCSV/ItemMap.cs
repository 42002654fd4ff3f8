/*
 * Tells CsvHelper which column position fills each Item property, so rows are matched by position
 * rather than by header name.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.AutoMati.DuzyCSV
{
    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.lp).Index(0);
            Map(m => m.indeks).Index(1);
            Map(m => m.kod_produktu).Index(2);
            Map(m => m.nazwa).Index(3);
            Map(m => m.ilosc).Index(4);
            Map(m => m.cena_netto).Index(5);
            // Index 6 is skipped. No property reads that column, so its value is dropped.
            Map(m => m.kategoria).Index(7);
            Map(m => m.producent).Index(8);
            Map(m => m.indeks_nosnosci).Index(9);
            Map(m => m.indeks_predkosci).Index(10);
            Map(m => m.klasa).Index(11);
            Map(m => m.nazwa_bieznika).Index(12);
            Map(m => m.profil).Index(13);
            Map(m => m.sezon).Index(14);
            Map(m => m.srednica).Index(15);
            Map(m => m.szerokosc).Index(16);
            Map(m => m.typ).Index(17);
            Map(m => m.wyroznik).Index(18);
            Map(m => m.opony_toczenia).Index(19);
            Map(m => m.przyczepnosc_na_mokrej_nawierzchni).Index(20);
            Map(m => m.halas).Index(21);
            Map(m => m.poziom_halasu).Index(22);
            Map(m => m.kompletne_kolo).Index(23);
            Map(m => m.rok_produkcji).Index(24);
            Map(m => m.opona_bieznikowana).Index(25);
            Map(m => m.opona_z_wada_kosmetyczna).Index(26);
            Map(m => m.opona_demontazu).Index(27);
            Map(m => m.homologacja).Index(28);
            // Column 29 is the last one read, and any further columns in a row are ignored. Seven
            // Item properties have no column at all.
            Map(m => m.homologacja_UE).Index(29);
        }
    }
}
