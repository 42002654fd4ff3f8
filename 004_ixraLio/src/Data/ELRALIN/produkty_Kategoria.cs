/*
 * Entity linking an optional product to an optional category, with a nullable pk_Default flag.
 * Each row is one product-category pair, so a product can appear in several rows.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class produkty_Kategoria
    {
        [Key]
        public long pk_Id { get; set; }
        public Nullable<long> pk_Produkt { get; set; }
        public Nullable<int> pk_Kategoria { get; set; }
        public Nullable<bool> pk_Default { get; set; }

        public virtual kategorie kategorie { get; set; }
        public virtual produkty produkty { get; set; }
    }
}
