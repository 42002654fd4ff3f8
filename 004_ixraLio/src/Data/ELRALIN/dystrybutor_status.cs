/*
 * Maps a distributor status text of up to 255 characters to a store status of up to 50. Each row
 * has an optional dyss_SklepCzasRealizacji number, optional dyss_Od and dyss_Do bounds, and an
 * optional store.
 */
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Data.ELRALIN
{
    public class dystrybutor_status
    {
        [Key]
        public int dyss_Id { get; set; }

        [StringLength(255)]
        public string dyss_Status { get; set; }

        public int? dyss_Dystrybutor { get; set; }

        [StringLength(50)]
        public string dyss_SklepStatus { get; set; }

        public int? dyss_SklepCzasRealizacji { get; set; }

        public int? dyss_Od { get; set; }

        public int? dyss_Do { get; set; }

        public int? dyss_Sklep { get; set; }

        public virtual sklepy sklepy { get; set; }

        public virtual sl_dystrybutor sl_dystrybutor { get; set; }
    }

}
