/*
 * Binds DuzyCSV.Item to the large Clip CSV for CsvHelper. The first block maps properties to
 * headers of the same name, and the second block registers the remaining properties but marks them
 * Ignore. Unlike the BizuteriaCSV map, this one reads the columns from uhrwerk to verschluss and
 * skips the schmuck_ ones.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.Clip.DuzyCSV
{
    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            // Matching is by header text, so column order does not matter, but each Name must
            // equal its header exactly.
            Map(m => m.category).Name("category");
            Map(m => m.name).Name("name");
            Map(m => m.brand).Name("brand");
            Map(m => m.gender).Name("gender");
            Map(m => m.sku).Name("sku");
            Map(m => m.ean).Name("ean");
            Map(m => m.modell).Name("modell");
            Map(m => m.uvp).Name("uvp");
            Map(m => m.price).Name("price");
            Map(m => m.special_price).Name("special_price");
            Map(m => m.qty).Name("qty");
            Map(m => m.image).Name("image");
            Map(m => m.uhrwerk).Name("uhrwerk");
            Map(m => m.glas).Name("glas");
            Map(m => m.gehausematerial).Name("gehausematerial");
            Map(m => m.gehausebreite_in_mm).Name("gehausebreite_in_mm");
            Map(m => m.armbandmaterial).Name("armbandmaterial");
            Map(m => m.armbandfarbe).Name("armbandfarbe");
            Map(m => m.zifferblattfarbe).Name("zifferblattfarbe");
            Map(m => m.anzeige).Name("anzeige");
            Map(m => m.funktionen).Name("funktionen");
            Map(m => m.besatz).Name("besatz");
            Map(m => m.wasserdicht).Name("wasserdicht");
            Map(m => m.verschluss).Name("verschluss");
            Map(m => m.lieferumfang).Name("lieferumfang");

            // Ignore makes CsvHelper neither read these members nor require their headers, so a
            // file without these columns still loads and the properties stay null; dropping Ignore
            // would make each header required by default.
            Map(m => m.schmuck_typ).Name("schmuck_typ").Ignore();
            Map(m => m.schmuck_material).Name("schmuck_material").Ignore();
            Map(m => m.schmuck_farbe).Name("schmuck_farbe").Ignore();
            Map(m => m.schmuck_grosse).Name("schmuck_grosse").Ignore();
            Map(m => m.schmuck_besatz).Name("schmuck_besatz").Ignore();
            Map(m => m.schmuck_verschluss).Name("schmuck_verschluss").Ignore();
            Map(m => m.rahmenmaterial).Name("rahmenmaterial").Ignore();
            Map(m => m.rahmenfarbe).Name("rahmenfarbe").Ignore();
            Map(m => m.glasfarbe).Name("glasfarbe").Ignore();
            Map(m => m.schutz).Name("schutz").Ignore();
            Map(m => m.grosse_in_mm).Name("grosse_in_mm").Ignore();
            Map(m => m.glasbreite).Name("glasbreite").Ignore();
            Map(m => m.stegbreite).Name("stegbreite").Ignore();
            Map(m => m.bugellange).Name("bugellange").Ignore();
            Map(m => m.brillenbreite).Name("brillenbreite").Ignore();
        }
    }
}
