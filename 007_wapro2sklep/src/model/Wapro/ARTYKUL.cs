/*
 * Maps each row of the ARTYKUL table to one object whose single key is ID_ARTYKULU. Columns typed
 * numeric are held as exact decimals rather than floating point. The Required and StringLength
 * attributes set the validation limits for the text columns. Nullable properties mirror columns
 * that may hold NULL. The class is partial, so other declarations can add members to it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model.Wapro
{
    [Table("ARTYKUL")]
    public partial class ARTYKUL
    {
        [Column(TypeName = "numeric")]
        [Key]
        public decimal ID_ARTYKULU { get; set; }

        [Column(TypeName = "numeric")]
        public decimal? ID_ARTYKULU_PROD { get; set; }

        /// <summary>
        /// ID_KATEGORII_TREE is a non-nullable decimal, so every loaded row must carry a value
        /// here.
        /// </summary>
        [Column(TypeName = "numeric")]
        public decimal ID_KATEGORII_TREE { get; set; }

        [Column(TypeName = "numeric")]
        public decimal? ID_MAGAZYNU { get; set; }

        [Column(TypeName = "numeric")]
        public decimal? WAGA { get; set; }

        /// <summary>
        /// STAN and the purchase price columns have no TypeName, so they take the provider's
        /// default decimal mapping instead of numeric.
        /// </summary>
        public decimal? STAN { get; set; }

        /// <summary>
        /// Required also rejects empty strings, so NAZWA must hold between 1 and 40 characters.
        /// </summary>
        [Required]
        [StringLength(40)]
        public string NAZWA { get; set; }

        [Required]
        [StringLength(230)]
        public string INDEKS_PRODUCENTA { get; set; }

        [StringLength(200)]
        public string NAZWA_ORYG { get; set; }

        [StringLength(190)]
        public string NAZWA2 { get; set; }

        [Required]
        [StringLength(20)]
        public string INDEKS_KATALOGOWY { get; set; }

        [Required]
        [StringLength(20)]
        public string INDEKS_HANDLOWY { get; set; }

        /// <summary>
        /// AKTYWNY_DLA_SYS_ZEW is a plain byte that always has a value, unlike the nullable
        /// DOSTEPNY_W_SKLEPIE_INTER below it.
        /// </summary>
        public byte AKTYWNY_DLA_SYS_ZEW { get; set; }

        public byte? DOSTEPNY_W_SKLEPIE_INTER { get; set; }

        public decimal? CENA_ZAKUPU_BRUTTO { get; set; }

        public decimal? CENA_ZAKUPU_NETTO { get; set; }

        [StringLength(20)]
        public string KOD_KRESKOWY { get; set; }

        [StringLength(1000)]
        public string OPIS { get; set; }

        /// <summary>
        /// POLE1 through POLE10 are ten optional text columns, each capped at 100 characters.
        /// </summary>
        [StringLength(100)]
        public string POLE1 { get; set; }

        [StringLength(100)]
        public string POLE2 { get; set; }

        [StringLength(100)]
        public string POLE3 { get; set; }

        [StringLength(100)]
        public string POLE4 { get; set; }

        [StringLength(100)]
        public string POLE5 { get; set; }

        [StringLength(100)]
        public string POLE6 { get; set; }

        [StringLength(100)]
        public string POLE7 { get; set; }

        [StringLength(100)]
        public string POLE8 { get; set; }

        [StringLength(100)]
        public string POLE9 { get; set; }

        [StringLength(100)]
        public string POLE10 { get; set; }
    }
}
