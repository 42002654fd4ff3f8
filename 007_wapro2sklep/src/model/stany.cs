/*
 * Maps rows of the stany table, each holding a nullable decimal st_Stan for one combination of
 * st_Magazyn, st_Sklep and st_Towar, plus the related sklepy row.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    [Table("stany")]
    public class stany
    {
        private string magazyn;
        private int sklep;
        private int towar;
        private decimal? stan;
        private sklepy sklepyEntity;
        /// <summary>
        /// The three Key properties form one composite key ordered by Column Order 0, 1, 2; for
        /// example, two rows with magazyn "A", sklep 1 and towar 7 collide, while changing any one
        /// part gives a distinct row. As a key part, st_Magazyn cannot be null.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(255)]
        public string st_Magazyn
        {
            get
            {
                return magazyn;
            }
            set
            {
                magazyn = value;
            }
        }
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 1)]
        [Key]
        public int st_Sklep
        {
            get
            {
                return sklep;
            }
            set
            {
                sklep = value;
            }
        }
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Key]
        [Column(Order = 2)]
        public int st_Towar
        {
            get
            {
                return towar;
            }
            set
            {
                towar = value;
            }
        }
        /// <summary>
        /// Nullable, so an unknown value (null) stays distinct from a stored 0.
        /// </summary>
        public decimal? st_Stan
        {
            get
            {
                return stan;
            }
            set
            {
                stan = value;
            }
        }
        public virtual sklepy sklepy
        {
            get
            {
                return sklepyEntity;
            }
            set
            {
                sklepyEntity = value;
            }
        }
    }
}
