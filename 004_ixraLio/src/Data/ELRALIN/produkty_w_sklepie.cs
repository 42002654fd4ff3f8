/*
 * Entity linking an optional product to an optional pks_Kategoria number, with an int key. A
 * single product can own many such rows through produkty_w_sklepie.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class produkty_w_sklepie
    {
        [Key]
        public int pks_Id { get; set; }
        public Nullable<long> pks_Produkt { get; set; }
        public Nullable<int> pks_Kategoria { get; set; }

        public virtual produkty produkty { get; set; }
    }
}
