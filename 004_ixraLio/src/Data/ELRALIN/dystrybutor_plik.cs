/*
 * Links a file number to an optional distributor and a link string of up to 255 characters, with
 * navigations to both.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class dystrybutor_plik
    {
        [Key]
        public int dysc_Id { get; set; }

        /// <summary>
        /// Non-nullable, unlike dysc_Dystrybutor, so every row carries a file number.
        /// </summary>
        public int dysc_Plik { get; set; }

        public int? dysc_Dystrybutor { get; set; }

        [StringLength(255)]
        public string dysc_Link { get; set; }

        public virtual sl_dystrybutor sl_dystrybutor { get; set; }

        public virtual sl_pliki sl_pliki { get; set; }
    }
}
