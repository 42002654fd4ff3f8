/*
 * One log row per category holds the nullable flags lk_Wyslano, lk_Aktualizacja and lk_Error, a
 * time, a lk_Paczka label of up to 50 characters, and error text in a text column. Each flag is
 * bool?, so null differs from false.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class log_kategorie
    {
        [Key]
        public long lk_Id { get; set; }

        public int? lk_Kategoria { get; set; }

        public bool? lk_Wyslano { get; set; }

        public bool? lk_Aktualizacja { get; set; }

        public DateTime? lk_Czas { get; set; }

        [StringLength(50)]
        public string lk_Paczka { get; set; }

        public bool? lk_Error { get; set; }

        [Column(TypeName = "text")]
        public string lk_ErrMsg { get; set; }

        public virtual kategorie kategorie { get; set; }
    }
}
