/*
 * Entity holding at most one row per product. It is keyed by pw_Produkt, which the application
 * must set because of DatabaseGenerated None. pw_Opis is stored in a SQL text column with no
 * length cap.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class produkty_wlasne
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long pw_Produkt { get; set; }
        [StringLength(255)]
        public string pw_Nazwa { get; set; }
        [Column(TypeName = "text")]
        public string pw_Opis { get; set; }
        [StringLength(50)]
        public string pw_EAN { get; set; }
        public Nullable<decimal> pw_VAT { get; set; }

        public virtual produkty produkty { get; set; }
    }
}
