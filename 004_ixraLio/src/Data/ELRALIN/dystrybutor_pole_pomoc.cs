/*
 * Defines one field per distributor: a short field key of up to 50 characters, a name of up to
 * 255, and dystpp_Pomoc text held in an ntext column with no StringLength cap.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class dystrybutor_pole_pomoc
    {
        [Key]
        public int dystpp_Id { get; set; }

        [StringLength(50)]
        public string dystpp_Pole { get; set; }

        [ForeignKey("sl_dystrybutor")]
        public int? dystpp_Dystrybutor { get; set; }

        [Column(TypeName = "ntext")]
        public string dystpp_Pomoc { get; set; }

        [StringLength(255)]
        public string dystpp_Nazwa { get; set; }

        public virtual sl_dystrybutor sl_dystrybutor { get; set; }
    }
}
