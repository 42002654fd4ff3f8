/*
 * Holds a katm_Marza value for a category between katm_Od and katm_Do. All three decimals and the
 * category link are nullable, so any bound may be absent.
 */
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Data.ELRALIN
{
    public class kategorie_Marza
    {
        [Key]
        public int katm_Id { get; set; }

        public int? katm_Kategoria { get; set; }

        public decimal? katm_Od { get; set; }

        public decimal? katm_Do { get; set; }

        public decimal? katm_Marza { get; set; }

        public virtual kategorie kategorie { get; set; }
    }

}
