/*
 * Entity Framework row for the kontrahenci table holding a name, an SK code, an email and a NIP
 * string. The row is linked to a sklepy row.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    [Table("kontrahenci")]
    public class kontrahenci
    {
        public kontrahenci()
        {
        }

        /// <summary>
        /// By Entity Framework convention, a single long key is generated by the database on
        /// insert.
        /// </summary>
        [Key]
        public long kh_Id { get; set; }
        [StringLength(255)]
        public string kh_Nazwa { get; set; }
        [StringLength(50)]
        public string kh_SK { get; set; }
        [StringLength(150)]
        public string kh_Mail { get; set; }
        public int? kh_Sklep { get; set; }
        [StringLength(50)]
        public string kh_NIP { get; set; }

        public virtual sklepy sklepy { get; set; }
    }
}
