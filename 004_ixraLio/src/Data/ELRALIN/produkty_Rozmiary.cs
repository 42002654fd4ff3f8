/*
 * Entity for rows attached to an optional product. Each carries 50- and 255-character texts,
 * nullable decimals and dates, two distributor identifiers, a warehouse id and an EAN.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class produkty_Rozmiary
    {
        /// <summary>
        /// The key is an int, while pr_Produkt points to a long product key, so this table's own
        /// ids cannot exceed 2,147,483,647.
        /// </summary>
        [Key]
        public int pr_Id { get; set; }
        public Nullable<long> pr_Produkt { get; set; }
        [StringLength(50)]
        public string pr_Kolor { get; set; }
        [StringLength(50)]
        public string pr_Rozmiar { get; set; }
        public Nullable<decimal> pr_Ilosc { get; set; }
        public Nullable<System.DateTime> pr_Dodanie { get; set; }
        public Nullable<System.DateTime> pr_Modyfikacja { get; set; }
        public Nullable<int> pr_Dystrybutor { get; set; }
        [StringLength(255)]
        public string pr_Nazwa { get; set; }
        [StringLength(255)]
        public string pr_Nazwa2 { get; set; }
        public Nullable<decimal> pr_Cena { get; set; }
        [StringLength(50)]
        public string pr_IdDystrybutora { get; set; }
        /// <summary>
        /// pr_OldIlosc has the same nullable decimal type as pr_Ilosc, so the two can be compared
        /// directly, but either may be null.
        /// </summary>
        public Nullable<decimal> pr_OldIlosc { get; set; }
        public Nullable<int> pr_WarehouseId { get; set; }
        [StringLength(50)]
        public string pr_IdDystrybutora2 { get; set; }
        [StringLength(50)]
        public string pr_EAN { get; set; }

        public virtual produkty produkty { get; set; }
    }
}
