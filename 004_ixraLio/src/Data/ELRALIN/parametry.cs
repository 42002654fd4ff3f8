/*
 * Entity for the parametry table: a named record optionally tied to a store, owning a collection
 * of parametry_Wartosci rows. par_NazwaEksportowana and par_DodajDoNazwy sit beside the plain
 * name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    [Table("parametry")]
    public class parametry
    {
        /// <summary>
        /// Initializes the collection as an empty HashSet, so code that adds values to a new record
        /// never meets null.
        /// </summary>
        public parametry()
        {
            this.parametry_Wartosci = new HashSet<parametry_Wartosci>();
        }

        [Key]
        public int par_Id { get; set; }
        [StringLength(100)]
        public string par_Nazwa { get; set; }
        public Nullable<int> par_Sklep { get; set; }
        public Nullable<bool> par_Widok { get; set; }
        /// <summary>
        /// par_SK holds at most 32 characters; a longer value fails validation or is rejected by
        /// the column.
        /// </summary>
        [StringLength(32)]
        public string par_SK { get; set; }
        [StringLength(100)]
        public string par_NazwaEksportowana { get; set; }
        public Nullable<bool> par_DodajDoNazwy { get; set; }

        public virtual ICollection<parametry_Wartosci> parametry_Wartosci { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
