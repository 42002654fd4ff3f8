/*
 * Holds a row of codes, names, numbers, a price and a quantity tied to a shop. Every column but
 * the key psk_Id is optional, and the sklepy navigation reaches the shop row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table produkty_sklep, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.produkty_sklep).
    [Table("produkty_sklep")]
    public partial class produkty_sklep
    {
        [Key]
        public long psk_Id { get; set; }
        public Nullable<int> psk_Sklep { get; set; }
        /// <summary>
        /// psk_IdSklepu is a 64-bit number, kept apart from the 32-bit psk_Sklep.
        /// </summary>
        public Nullable<long> psk_IdSklepu { get; set; }
        [StringLength(100)]
        public string psk_Kod { get; set; }
        [StringLength(255)]
        public string psk_Nazwa { get; set; }
        public Nullable<int> psk_Dystrybutor { get; set; }
        public Nullable<System.DateTime> psk_Modyfikacja { get; set; }
        public Nullable<long> psk_Produkt { get; set; }
        public Nullable<decimal> psk_Cena { get; set; }
        public Nullable<bool> psk_Status { get; set; }
        [StringLength(32)]
        public string psk_Paczka { get; set; }
        public Nullable<int> psk_Wirtualny { get; set; }
        /// <summary>
        /// The quantity uses the money column type, so it keeps up to four decimal places: 2.5 is
        /// stored as 2.5000.
        /// </summary>
        [Column(TypeName = "money")]
        public Nullable<decimal> psk_Ilosc { get; set; }
        public Nullable<bool> psk_Sparowany { get; set; }
        [StringLength(100)]
        public string psk_SymbolSklepu { get; set; }
        public Nullable<long> psk_Atrybut { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
