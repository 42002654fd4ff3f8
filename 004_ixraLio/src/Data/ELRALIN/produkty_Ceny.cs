/*
 * Entity for rows that tie an optional produkty row to an optional distributor through pc_Produkt
 * and pc_Dystrybutor. Each row stores decimals, dates and text, and owns a collection of
 * produkty_poziom rows. pc_OldCena, pc_OldDostepnosc and pc_OldWidok have the same types as
 * pc_Cena, pc_Dostepnosc and pc_Widok, so the pairs can be compared directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class produkty_Ceny
    {
        /// <summary>
        /// Starts produkty_poziom empty, so a new row can take child rows without a null check.
        /// </summary>
        public produkty_Ceny()
        {
            this.produkty_poziom = new HashSet<produkty_poziom>();
        }

        [Key]
        public long pc_Id { get; set; }
        public Nullable<int> pc_Dystrybutor { get; set; }
        [StringLength(50)]
        public string pc_KodDostawcy { get; set; }
        public Nullable<decimal> pc_Cena { get; set; }
        public Nullable<decimal> pc_Dostepnosc { get; set; }
        public Nullable<System.DateTime> pc_Dodanie { get; set; }
        public Nullable<System.DateTime> pc_Modyfikacja { get; set; }
        public Nullable<long> pc_Produkt { get; set; }
        /// <summary>
        /// Defaults to an empty string, so a new row saved without setting it stores empty text
        /// rather than null.
        /// </summary>
        [StringLength(255)]
        public string pc_NazwaProduktu { get; set; } = string.Empty;
        public Nullable<decimal> pc_CenaBezKompletu { get; set; }
        public Nullable<long> pc_NumerDostawcy { get; set; }
        [StringLength(255)]
        public string pc_DostepnoscTekst { get; set; }
        public Nullable<bool> pc_Widok { get; set; }
        public Nullable<decimal> pc_OldCena { get; set; }
        public Nullable<decimal> pc_OldDostepnosc { get; set; }
        public Nullable<bool> pc_OldWidok { get; set; }
        public Nullable<decimal> pc_SprzedazMinimum { get; set; }
        public Nullable<System.DateTime> pc_DataWprowadzenia { get; set; }
        [StringLength(255)]
        public string pc_ShippingType { get; set; }
        /// <summary>
        /// pc_DeliveryDate is a string with no StringLength, unlike pc_ShippingType, so only the
        /// database column limits its length.
        /// </summary>
        public string pc_DeliveryDate { get; set; }


        public virtual produkty produkty { get; set; }
        public virtual sl_dystrybutor sl_dystrybutor { get; set; }
        public virtual ICollection<produkty_poziom> produkty_poziom { get; set; }
    }
}
