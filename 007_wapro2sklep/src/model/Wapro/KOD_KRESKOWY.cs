/*
 * Maps the KOD_KRESKOWY table, in which each row is keyed by a storage id and a barcode string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model.Wapro
{
    [Table("KOD_KRESKOWY")]
    public partial class KOD_KRESKOWY
    {
        /// <summary>
        /// The composite key is ordered ID_MAGAZYNU first and then the barcode. The same code can
        /// therefore repeat under different ID_MAGAZYNU values.
        /// </summary>
        [Key]
        [Column(Order = 0, TypeName = "numeric")]

        public decimal ID_MAGAZYNU { get; set; }

        /// <summary>
        /// C# forbids a member named after its enclosing type, so the property is KOD_KRESKOWY1 and
        /// Column maps it back to KOD_KRESKOWY.
        /// </summary>
        [Key]
        [StringLength(20)]
        [Column("KOD_KRESKOWY", Order = 1)]
        public string KOD_KRESKOWY1 { get; set; }

        [Column(TypeName = "numeric")]
        public decimal? ID_ARTYKULU { get; set; }

        [Column(TypeName = "numeric")]
        public decimal? ID_JEDNOSTKI { get; set; }

        public decimal? DOM_ILOSC { get; set; }

        [StringLength(1000)]
        public string OPIS { get; set; }

        public byte? PRZENOS_OPIS { get; set; }

        public DateTime LAST_MODIFIED { get; set; }

        /// <summary>
        /// This identity column is generated by the database on insert and is not part of the key.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column(TypeName = "numeric")]
        public decimal ID_KODU_KRESKOWEGO { get; set; }

        [StringLength(1000)]
        public string OPIS_CD { get; set; }
    }
}
