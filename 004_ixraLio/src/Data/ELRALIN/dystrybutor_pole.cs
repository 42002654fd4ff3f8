/*
 * Holds a value of up to 4000 characters for a field described by dystrybutor_pole_pomoc,
 * optionally per store, with two flags, a sort number, a dystp_Pwd flag and a control number.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class dystrybutor_pole
    {
        [Key]
        public int dystp_Id { get; set; }

        /// <summary>
        /// Resolves through the dystrybutor_pole_pomoc navigation to that row's key. It is
        /// nullable, so a value may have no field row.
        /// </summary>
        [ForeignKey("dystrybutor_pole_pomoc")]
        public int? dystp_Pole { get; set; }

        [StringLength(4000)]
        public string dystp_Wartosc { get; set; }

        public bool? dystp_Koduj { get; set; }

        public bool? dystp_Multi { get; set; }

        public int? dystp_Sort { get; set; }

        [ForeignKey("sklepy")]
        public int? dystp_Sklep { get; set; }

        public bool? dystp_Pwd { get; set; }

        public int? dystp_Kontrolka { get; set; }

        public virtual dystrybutor_pole_pomoc dystrybutor_pole_pomoc { get; set; }

        public virtual sklepy sklepy { get; set; }
    }
}
