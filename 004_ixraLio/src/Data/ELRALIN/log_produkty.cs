/*
 * One log row per product holds the nullable flags lpro_Wyslano, lpro_Aktualizacja and lpro_Error,
 * a time, a lpro_Paczka label of up to 50 characters, and error text in a text column. Each flag
 * is bool?, so null differs from false.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class log_produkty
    {
        [Key]
        public long lpro_Id { get; set; }

        public long? lpro_Produkt { get; set; }

        public bool? lpro_Wyslano { get; set; }

        public bool? lpro_Aktualizacja { get; set; }

        public DateTime? lpro_Czas { get; set; }

        [StringLength(50)]
        public string lpro_Paczka { get; set; }

        public bool? lpro_Error { get; set; }

        [Column(TypeName = "text")]
        public string lpro_ErrMsg { get; set; }

        public virtual produkty produkty { get; set; }
    }
}
