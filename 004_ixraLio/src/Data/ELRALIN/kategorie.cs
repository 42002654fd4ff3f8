/*
 * kategorie maps the kategorie table. Each category belongs to a store or distributor and has a
 * parent and level, margin values, export and weight settings, and add and change times. It also
 * holds collections of margin ranges, store category links, logs, templates and product links.
 * kategorieEksportViewModel is a flat shape of similar data with non-nullable fields and an extra
 * ShopId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    [Table("kategorie")]
    public class kategorie
    {
        public kategorie()
        {
            // Every collection navigation is created here, so a new category can take related rows
            // at once instead of failing on a null collection.
            this.kategorie_Marza = new HashSet<kategorie_Marza>();
            this.kategorie_Sklepu = new HashSet<kategorie_Sklepu>();
            this.log_kategorie = new HashSet<log_kategorie>();
            this.marza_szablon = new HashSet<marza_szablon>();
            this.produkty_Kategoria = new HashSet<produkty_Kategoria>();
        }

        [Key]
        public int kat_Id { get; set; }

        public int? kat_Sklep { get; set; }

        public int? kat_Dystrybutor { get; set; }

        [StringLength(50)]
        public string kat_Symbol { get; set; }

        [StringLength(255)]
        public string kat_Nazwa { get; set; }

        /// <summary>
        /// Nullable int; a null leaves the category with no parent reference.
        /// </summary>
        public int? kat_Rodzic { get; set; }

        public int? kat_Poziom { get; set; }

        public decimal? kat_Marza { get; set; }

        public decimal? kat_MarzaAllegro { get; set; }

        public bool? kat_Eksport { get; set; }

        public long? kat_Mapa { get; set; }

        public decimal? kat_Waga { get; set; }

        public DateTime? kat_Dodanie { get; set; }

        public DateTime? kat_Modyfikacja { get; set; }

        public bool? kat_PodProducent { get; set; }

        public int? kat_MapaProwizja { get; set; }

        public bool? kat_MarzaKwotowa { get; set; }

        public virtual sl_dystrybutor sl_dystrybutor { get; set; }

        public virtual ICollection<kategorie_Marza> kategorie_Marza { get; set; }

        public virtual ICollection<kategorie_Sklepu> kategorie_Sklepu { get; set; }

        public virtual sklepy sklepy { get; set; }

        public virtual ICollection<log_kategorie> log_kategorie { get; set; }

        public virtual ICollection<marza_szablon> marza_szablon { get; set; }

        public virtual ICollection<produkty_Kategoria> produkty_Kategoria { get; set; }
    }

    /// <summary>
    /// Its ints and longs are non-nullable, so filling it from kategorie needs a value for each
    /// nullable source. For example, a null kat_Rodzic or kat_Mapa must become a number such as 0
    /// before assignment.
    /// </summary>
    public class kategorieEksportViewModel
    {   
        public int Id { get; set; }

        public string Symbol { get; set; }

        public int Sklep { get; set; }

        public int DystrybutorId { get; set; }

        public string Nazwa { get; set; }

        public int Rodzic { get; set; }

        public int Poziom { get; set; }

        public long Mapa { get; set; }

        public long ShopId { get; set; }
    }
}
