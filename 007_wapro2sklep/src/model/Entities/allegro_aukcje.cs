using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table allegro_aukcje, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.allegro_aukcje).
    [Table("allegro_aukcje")]
    public partial class allegro_aukcje
    {
        [Key]
        public long au_Id { get; set; }
        public int? au_Sklep { get; set; }
        public long au_Aukcja { get; set; }
        public int? au_Subiekt { get; set; }
        [StringLength(50)]
        public string au_Symbol { get; set; }
        [Column(TypeName = "money")]
        public decimal? au_Cena { get; set; }
        public int? au_Ilosc { get; set; }
        [Column(TypeName = "money")]
        public decimal? au_Koszt { get; set; }
        [Column(TypeName = "money")]
        public decimal? au_VAT { get; set; }
        [StringLength(15)]
        public string au_JMs { get; set; }
        public bool? au_Zakonczona { get; set; }
        public int? au_Wirtualny { get; set; }
        public DateTime? au_DataKoniec { get; set; }
        public int? au_AktIlosc { get; set; }
        [Column(TypeName = "money")]
        public decimal? au_AktCena { get; set; }
        public DateTime? au_AktData { get; set; }
        public decimal? au_Sprzedaz { get; set; }
        public virtual ICollection<allegro_aukcje_trans> allegro_aukcje_trans { get; set; } = new HashSet<allegro_aukcje_trans>();
        public virtual ICollection<allegro_szablony_aukcje> allegro_szablony_aukcje { get; set; } = new HashSet<allegro_szablony_aukcje>();
        public virtual sklepy sklepy { get; set; }
    }
}
