/*
 * Entity Framework row with no Table attribute, so its table name follows the class name by
 * convention. It holds flagw_Flaga, the flagw_Platnosc and flagw_Dostawa strings (each at most 50
 * characters), a nullable flagw_Aktywna flag and a shop number.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    public class flaga_wejscie
    {
        public flaga_wejscie()
        {
        }

        [Key]
        public int flagw_Id { get; set; }
        public int? flagw_Flaga { get; set; }
        [StringLength(50)]
        public string flagw_Platnosc { get; set; }
        [StringLength(50)]
        public string flagw_Dostawa { get; set; }
        public bool? flagw_Aktywna { get; set; }
        public int? flagw_Sklep { get; set; }

        public virtual sklepy sklepy { get; set; }
    }
}
