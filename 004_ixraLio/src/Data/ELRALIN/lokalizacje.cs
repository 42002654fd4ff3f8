/*
 * Maps the lokalizacje table: a name of up to 50 characters with optional region and store ids,
 * keyed by a long lokal_id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    [Table("lokalizacje")]
    public class lokalizacje
    {
        [Key]
        public long lokal_id { get; set; }

        public int? lokal_RegionId { get; set; }

        [StringLength(50)]
        public string lokal_Nazwa { get; set; }

        public int? lokal_SklepId { get; set; }

        public virtual sklepy sklepy { get; set; }
    }
}
