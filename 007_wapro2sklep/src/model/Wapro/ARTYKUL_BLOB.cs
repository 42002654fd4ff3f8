/*
 * Maps the ARTYKUL_BLOB table, where each row stores binary image data in ZDJECIE.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model.Wapro
{
    [Table("ARTYKUL_BLOB")]
    public partial class ARTYKUL_BLOB
    {
        /// <summary>
        /// The database assigns ID_BLOBA on insert, so new rows leave it unset.
        /// </summary>
        [Key]
        [Column(TypeName = "numeric")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal ID_BLOBA { get; set; }

        /// <summary>
        /// This column has the same 20-character limit as ARTYKUL.INDEKS_KATALOGOWY.
        /// </summary>
        [Required]
        [StringLength(20)]
        public string INDEKS_KATALOGOWY { get; set; }

        [Column(TypeName = "varbinary(max)")]
        public byte[] ZDJECIE { get; set; }

        [MaxLength(100)]
        public string NAZWA { get; set; }

        public byte? DOMYSLNE { get; set; }
    }
}
