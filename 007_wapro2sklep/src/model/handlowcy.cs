/*
 * Entity Framework row for the handlowcy table, keyed by the pair han_Id and han_Sklep, with name,
 * email and telephone strings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    [Table("handlowcy")]
    public class handlowcy
    {
        public handlowcy()
        {
        }
        /// <summary>
        /// The caller sets both key columns; the database does not generate them. Column Order puts
        /// han_Id first in the composite key, so a lookup by key passes han_Id and then han_Sklep.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public int han_Id { get; set; }
        [StringLength(100)]
        public string han_Email { get; set; }
        [StringLength(255)]
        public string han_Nazwisko { get; set; }
        [StringLength(255)]
        public string han_Imie { get; set; }
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 1)]
        public int han_Sklep { get; set; }
        [StringLength(255)]
        public string han_Telefon { get; set; }

        public virtual sklepy sklepy { get; set; }
    }
}
