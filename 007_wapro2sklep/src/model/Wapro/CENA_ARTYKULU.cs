/*
 * Maps the CENA_ARTYKULU table, in which each row holds one price entry for one ID_ARTYKULU.
 */
namespace wapro2sklep.model.Wapro
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("CENA_ARTYKULU")]
    public partial class CENA_ARTYKULU
    {
        /// <summary>
        /// The composite key is ordered by Column Order, with ID_ARTYKULU first and ID_CENY second.
        /// Only the pair identifies a row.
        /// </summary>
        [Key]
        [Column(Order = 0, TypeName = "numeric")]
        public decimal ID_ARTYKULU { get; set; }
    
        [Key]
        [Column(Order = 1, TypeName = "numeric")]
        public decimal ID_CENY { get; set; }
    
        [StringLength(3)]
        public string SYM_WAL { get; set; }
    
        public Nullable<decimal> PRZELICZNIK_WAL { get; set; }
    
        public Nullable<byte> OBL_WG_CEN_ZAK { get; set; }
    
        public Nullable<decimal> CENA_NETTO { get; set; }
    
        public Nullable<decimal> CENA_BRUTTO { get; set; }
    
        [StringLength(50)]
        public string UWAGI { get; set; }
    
        public Nullable<byte> AKT_CEN_PRZY_DOSTAWIE { get; set; }

        /// <summary>
        /// ID_CENA_ARTYKULU is filled by the database on insert but is not part of the key. Lookups
        /// must therefore use the two key columns.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column(TypeName = "numeric")]
        public decimal ID_CENA_ARTYKULU { get; set; }
    
    }
}
