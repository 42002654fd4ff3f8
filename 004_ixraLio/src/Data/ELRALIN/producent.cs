/*
 * Entity for the producent table: a store-scoped record with a symbol, two names, two nullable
 * dates and a nullable decimal. It holds the collection of produkty rows that reference it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    [Table("producent")]
    public class producent
    {

        /// <summary>
        /// The collection is named produkties and starts as an empty HashSet, so it is non-null on
        /// new objects before EF loads anything.
        /// </summary>
        public producent()
        {
            produkties = new HashSet<produkty>();
        }

        [Key]
        public int pro_Id { get; set; }
        public Nullable<int> pro_Sklep { get; set; }
        [StringLength(50)]
        public string pro_Symbol { get; set; }
        [StringLength(255)]
        public string pro_Nazwa { get; set; }
        public Nullable<bool> pro_Eksport { get; set; }
        public Nullable<System.DateTime> pro_Dodanie { get; set; }
        public Nullable<System.DateTime> pro_Modyfikacja { get; set; }
        public Nullable<decimal> pro_Marza { get; set; }
        [StringLength(255)]
        public string pro_NazwaSklep { get; set; }

        public virtual sklepy sklepy { get; set; }
        public virtual ICollection<produkty> produkties { get; set; }
    }
}
