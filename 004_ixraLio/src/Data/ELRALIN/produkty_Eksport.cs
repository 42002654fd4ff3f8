/*
 * Entity holding at most one row per product. Its key pe_Produkt is supplied by the application,
 * and produkty holds a single produkty_Eksport reference back to it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class produkty_Eksport
    {

        public Nullable<int> pe_Dystrybutor { get; set; }
        [StringLength(50)]
        public string pe_KodDostawcy { get; set; }
        public Nullable<decimal> pe_Cena { get; set; }
        public Nullable<decimal> pe_Dostepnosc { get; set; }
        public Nullable<System.DateTime> pe_Dodanie { get; set; }
        public Nullable<System.DateTime> pe_Modyfikacja { get; set; }
        /// <summary>
        /// DatabaseGenerated None means every insert must set pe_Produkt explicitly. If it is left
        /// unset, the default 0 is inserted as the key.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long pe_Produkt { get; set; }
        [StringLength(255)]
        public string pe_DostepnoscTekst { get; set; }

        public virtual produkty produkty { get; set; }
        public virtual sl_dystrybutor sl_dystrybutor { get; set; }
    }
}
