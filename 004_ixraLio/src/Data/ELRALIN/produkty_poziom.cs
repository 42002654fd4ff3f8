/*
 * Entity linking one produkty_Ceny row to one sl_poziom row together with a decimal.
 * ppoz_ProduktCena is a long, like pc_Id, and produkty_Ceny holds a collection of these, so one
 * price row can own many.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class produkty_poziom
    {
        [Key]
        public long ppoz_Id { get; set; }
        public Nullable<long> ppoz_ProduktCena { get; set; }
        public Nullable<int> ppoz_Poziom { get; set; }
        public Nullable<decimal> ppoz_Cena { get; set; }

        public virtual produkty_Ceny produkty_Ceny { get; set; }
        public virtual sl_poziom sl_poziom { get; set; }
    }
}
