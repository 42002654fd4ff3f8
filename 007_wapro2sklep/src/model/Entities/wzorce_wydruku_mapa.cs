using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table wzorce_wydruku_mapa, as the emow2s context maps it.
    [Table("wzorce_wydruku_mapa")]
    public partial class wzorce_wydruku_mapa
    {
        [Key]
        public int wwm_Id { get; set; }
        public int? wwm_Ustawienie { get; set; }
        public int? wwm_TypDokumentu { get; set; }
        public int? wwm_WzorzecWydruku { get; set; }
        public int? wwm_Pay { get; set; }
        [StringLength(10)]
        public string wwm_Waluta { get; set; }
        [StringLength(10)]
        public string wwm_Country { get; set; }
    }
}
