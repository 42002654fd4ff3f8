/*
 * Entity whose rows attach a 50-character code, pkompl_KodDostawcy, to an optional product. A
 * single product can have many such rows.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class produkty_Komplet
    {
        public Nullable<long> pkompl_Produkt { get; set; }
        [StringLength(50)]
        public string pkompl_KodDostawcy { get; set; }
        [Key]
        public long pkompl_Id { get; set; }

        public virtual produkty produkty { get; set; }
    }
}
