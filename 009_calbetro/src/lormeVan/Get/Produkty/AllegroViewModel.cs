using System;

namespace lormeVan.Get.Produkty
{
    /// <summary>
    /// One row of the Allegro listing window (allegro_api.Formatki.a_aukcje_nowe): the ERP product
    /// (ap_Subiekt, ap_Wirtualny, Symbol, Nazwa, jm, VAT), whether it is marked for export, and the
    /// Allegro offer mapped to it in the program's database (au_*). Property names are the grid's
    /// field names (the offer column "Aukcja", checked in CellValidating, shows au_Aukcja).
    /// </summary>
    public class AllegroViewModel
    {
        public int ap_Subiekt { get; set; }
        public int ap_Wirtualny { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string jm { get; set; }
        public decimal VAT { get; set; }
        public bool Eksport { get; set; }

        public long? au_Aukcja { get; set; }
        public int? au_Ilosc { get; set; }
        public decimal? au_Cena { get; set; }
        public decimal? au_AktCena { get; set; }
        public DateTime? au_AktData { get; set; }
        public int? au_AktIlosc { get; set; }
        public DateTime? au_CheckDate { get; set; }
        public string au_State { get; set; }
        public bool au_Szkic { get; set; }
        public int? au_WysylkaWCiagu { get; set; }
    }

    /// <summary>
    /// A product set (komplet) of the Allegro listing window; the window keeps the list (Sets) and
    /// reads no member of it.
    /// </summary>
    public class SetViewModel
    {
    }
}
