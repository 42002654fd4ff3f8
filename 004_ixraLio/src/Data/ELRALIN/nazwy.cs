/*
 * Entity for the nazwy table, holding a name and a symbol. It owns a collection of nazwy_lang rows
 * and has two separate references back to nazwy rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    [Table("nazwy")]
    public class nazwy
    {
        /// <summary>
        /// Starts the child collection as an empty HashSet, so code can add rows to a new entity
        /// without a null check.
        /// </summary>
        public nazwy()
        {
            this.nazwy_lang = new HashSet<nazwy_lang>();
        }

        [Key]
        public long naz_Id { get; set; }
        [StringLength(255)]
        public string naz_Nazwa { get; set; }
        [StringLength(50)]
        public string naz_Symbol { get; set; }
        public Nullable<int> naz_Dystrybutor { get; set; }

        public virtual ICollection<nazwy_lang> nazwy_lang { get; set; }
        public virtual nazwy nazwy1 { get; set; }
        public virtual nazwy nazwy2 { get; set; }
    }
}
