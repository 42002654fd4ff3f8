using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table allegro_pola_dodatkowe, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.allegro_pola_dodatkowe).
    [Table("allegro_pola_dodatkowe")]
    public partial class allegro_pola_dodatkowe
    {
        [Key]
        public int pd_Id { get; set; }
        public int pd_Allegro { get; set; }
        public int pd_Sklep { get; set; }
        [StringLength(255)]
        public string pd_Nazwa { get; set; }
        public DateTime? pd_Dodanie { get; set; }
        public DateTime? pd_Modyfikacja { get; set; }
        public bool? pd_Aktywne { get; set; }
        public bool? pd_Required { get; set; }
        public int? pd_ResType { get; set; }
        public bool? pd_RequiredForProduct { get; set; }
        public bool? pd_VariantsAllowed { get; set; }
        public bool? pd_VariantsEqual { get; set; }
        [StringLength(50)]
        public string pd_AmbiguousValueId { get; set; }
        [StringLength(50)]
        public string pd_DependsOnParameterId { get; set; }
        public bool? pd_DescribesProduct { get; set; }
        public bool? pd_CustomValuesEnabled { get; set; }
        public virtual ICollection<allegro_pola_dodatkowe_wartosci> allegro_pola_dodatkowe_wartosci { get; set; } = new HashSet<allegro_pola_dodatkowe_wartosci>();
        public virtual sklepy sklepy { get; set; }
    }
}
