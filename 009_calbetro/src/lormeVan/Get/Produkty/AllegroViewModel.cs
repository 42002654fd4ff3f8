using System;

namespace lormeVan.Get.Produkty
{
    /// <summary>
    /// One product row of the Allegro offers screen with the state of its offer (the au_ columns
    /// of the program's offers table); a row without an offer has au_Aukcja null.
    /// </summary>
    public class AllegroViewModel
    {
        public long? au_Aukcja { get; set; }
        public decimal? au_AktCena { get; set; }
        public DateTime? au_AktData { get; set; }
        public int? au_AktIlosc { get; set; }
        public DateTime? au_CheckDate { get; set; }
        public string au_State { get; set; }
        public bool au_Szkic { get; set; }
        public int? au_WysylkaWCiagu { get; set; }
    }

    /// <summary>A set (kit) row of the Allegro offers screen.</summary>
    public class SetViewModel
    {
    }
}
