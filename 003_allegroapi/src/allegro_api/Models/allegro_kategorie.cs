namespace allegro_api.Models
{
    using System;

    /// <summary>
    /// A row of the shop's Allegro category tree (allegro_TabKategorie) as the category import
    /// builds it: local id and parent, Allegro's id and name.
    /// </summary>
    public class allegro_kategorie
    {
        public int kat_Id { get; set; }
        public int kat_Sklep { get; set; }
        public int kat_Rodzic { get; set; }
        public string kat_Nazwa { get; set; }
        public string kat_ForeignIdent { get; set; }
        public bool kat_CzySklep { get; set; }
        public bool kat_Export { get; set; }
        public DateTime kat_Dodanie { get; set; }
        public DateTime kat_Modyfikacja { get; set; }
    }
}
