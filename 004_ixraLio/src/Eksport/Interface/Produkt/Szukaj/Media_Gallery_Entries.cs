/*
 * Gallery entry of an item; position and disabled are nullable, so missing values stay null rather
 * than 0 or false.
 */
namespace ixraLio.Eksport.Interface.Produkt.Szukaj
{
    public partial class Media_Gallery_Entries
    {
        public int id { get; set; }
        public string media_type { get; set; }
        public string label { get; set; }
        public int? position { get; set; }
        public bool? disabled { get; set; }
        public string[] types { get; set; }
        public string file { get; set; }
    }
}
