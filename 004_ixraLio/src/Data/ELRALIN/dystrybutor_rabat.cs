/*
 * Stores a named decimal dystr_Rabat for an optional distributor and store pair, with navigations
 * to both.
 */
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Data.ELRALIN
{
    public class dystrybutor_rabat
    {
        [Key]
        public int dystr_Id { get; set; }

        public int? dystr_Dystrybutor { get; set; }

        public int? dystr_Sklep { get; set; }

        [StringLength(255)]
        public string dystr_Nazwa { get; set; }

        /// <summary>
        /// Nullable, so a row can exist with no value set.
        /// </summary>
        public decimal? dystr_Rabat { get; set; }

        public virtual sklepy sklepy { get; set; }

        public virtual sl_dystrybutor sl_dystrybutor { get; set; }
    }
}
