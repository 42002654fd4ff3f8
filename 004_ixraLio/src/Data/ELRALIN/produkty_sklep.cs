/*
 * Entity for rows scoped to a store through psk_Sklep. Each row holds identifiers, a code, a name,
 * flags and a psk_Produkt long. Its only navigation is sklepy, so reaching a product needs a join
 * on psk_Produkt.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class produkty_sklep
    {

        [Key]
        public long psk_Id { get; set; }
        public Nullable<int> psk_Sklep { get; set; }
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
        /// Mapped to the SQL Server money type, which keeps four decimal places, so digits beyond
        /// the fourth are not stored.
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
