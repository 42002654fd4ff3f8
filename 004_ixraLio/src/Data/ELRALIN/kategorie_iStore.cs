/*
 * Stores a store category id with a required name and path, each up to 255 characters, for a
 * required store number linked through sklepy.
 */
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Data.ELRALIN
{
    public class kategorie_iStore
    {
        [Key]
        public long ki_Id { get; set; }

        public int ki_KatSklepId { get; set; }

        [Required]
        [StringLength(255)]
        public string ki_Nazwa { get; set; }

        [Required]
        [StringLength(255)]
        public string ki_Sciezka { get; set; }

        public int ki_Sklep { get; set; }

        public virtual sklepy sklepy { get; set; }
    }
}
