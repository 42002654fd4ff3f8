using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table allegro_produkty, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.allegro_produkty).
    [Table("allegro_produkty")]
    public partial class allegro_produkty
    {
        [Key]
        public int ap_Id { get; set; }
        public int? ap_Sklep { get; set; }
        public int? ap_Subiekt { get; set; }
        public int? ap_IloscProcent { get; set; }
        public int? ap_Ilosc { get; set; }
        public int? ap_Szablon { get; set; }
        public int? ap_Cennik { get; set; }
        public bool? ap_Wystaw { get; set; }
        public bool? ap_SklepAllegro { get; set; }
        [StringLength(50)]
        public string ap_CzasTrwania { get; set; }
        [Column(TypeName = "money")]
        public decimal? ap_KupTeraz { get; set; }
        public bool? ap_WystawKupTeraz { get; set; }
        public long? ap_KategoriaSklep { get; set; }
        public int? ap_Wirtualny { get; set; }
        [Column(TypeName = "ntext")]
        public string ap_Opis { get; set; }
        public int? ap_KalkulacjaKosztu { get; set; }
        public virtual ICollection<allegro_produkty_pola_wartosci> allegro_produkty_pola_wartosci { get; set; } = new HashSet<allegro_produkty_pola_wartosci>();
        public virtual sklepy sklepy { get; set; }
    }
}
