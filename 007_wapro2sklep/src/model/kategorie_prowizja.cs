/*
 * Entity Framework row whose table name follows the class name by convention. It ties
 * kp_GrupaSubiekt to a kp_Prowizja value, stored as text of at most 50 characters rather than as a
 * number, for each kp_Sklep.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    public class kategorie_prowizja
    {
        public kategorie_prowizja()
        {
        }

        [Key]
        public int kp_Id { get; set; }
        public int? kp_GrupaSubiekt { get; set; }
        [StringLength(50)]
        public string kp_Prowizja { get; set; }
        public int? kp_Sklep { get; set; }

        public virtual sklepy sklepy { get; set; }
    }
}
