/*
 * kp_Id is supplied by the application, not generated by the database; the name is required and
 * holds at most 255 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class kategorie_Prowizyjne
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int kp_Id { get; set; }

        [Required]
        [StringLength(255)]
        public string kp_Nazwa { get; set; }
    }
}
