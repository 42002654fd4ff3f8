/*
 * Tells CsvHelper how to read a BizuteriaCSV row into Item by binding each property to the column
 * header of the same name, so the column order in the file does not matter.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.Clip.BizuteriaCSV
{
    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            // Each Name string must equal the header text, and by default CsvHelper rejects a file
            // that lacks any mapped header.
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
            Map(m => m.schmuck_typ).Name("schmuck_typ");
            Map(m => m.schmuck_material).Name("schmuck_material");
            Map(m => m.schmuck_farbe).Name("schmuck_farbe");
            Map(m => m.schmuck_grosse).Name("schmuck_grosse");
            Map(m => m.schmuck_besatz).Name("schmuck_besatz");
            Map(m => m.schmuck_verschluss).Name("schmuck_verschluss");
            Map(m => m.lieferumfang).Name("lieferumfang");
        }
    }
}
