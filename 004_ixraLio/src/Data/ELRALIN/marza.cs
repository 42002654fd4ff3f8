/*
 * Entity mapped to the marza table. Each row holds optional decimal and flag values and is tied to
 * an optional store through mar_Sklep and the sklepy navigation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    [Table("marza")]
    public class marza
    {
        /// <summary>
        /// Integer key with no DatabaseGenerated override, so by convention the database assigns it
        /// on insert.
        /// </summary>
        [Key]
        public int mar_Id { get; set; }
        public Nullable<int> mar_Sklep { get; set; }
        public Nullable<decimal> mar_CenaOd { get; set; }
        public Nullable<decimal> mar_CenaDo { get; set; }
        public Nullable<decimal> mar_Marza { get; set; }
        public Nullable<bool> mar_Kwotowa { get; set; }
        public Nullable<bool> mar_Allegro { get; set; }
        public Nullable<int> mar_Producer { get; set; }

        public virtual sklepy sklepy { get; set; }
    }
}
