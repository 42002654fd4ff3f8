/*
 * zamowienia rows hold one order each. A row carries several identifier strings, contact, delivery
 * and payment text, and two nullable decimal amounts. It also has a status integer, a marketplace
 * integer and a set of boolean flags. lz_Sklep is the foreign key behind the sklepy navigation,
 * and deleting that sklepy row deletes the order rows.
 */
namespace ixraLio.Parcel.model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("zamowienia")]
    public class zamowienia
    {
        [Key]
        public long lz_Id { get; set; }
        public Nullable<int> lz_Zamowienie { get; set; }
        [StringLength(50)]
        public string lz_NumerSklepu { get; set; }
        [ForeignKey("sklepy")]
        public Nullable<int> lz_Sklep { get; set; }
        public Nullable<System.DateTime> lz_Data { get; set; }
        public Nullable<bool> lz_Wyslano { get; set; }
        [StringLength(100)]
        public string lz_eMail { get; set; }
        [StringLength(100)]
        public string lz_Dostawa { get; set; }
        [StringLength(100)]
        public string lz_Platnosc { get; set; }
        [StringLength(50)]
        public string lz_Paczkomat { get; set; }
        public Nullable<decimal> lz_Zaplacono { get; set; }
        public Nullable<long> lz_IdSklepu { get; set; }
        public Nullable<int> lz_Status { get; set; }
        public Nullable<decimal> lz_Suma { get; set; }
        [StringLength(50)]
        public string lz_NumerListu { get; set; }
        [StringLength(100)]
        public string lz_GUID { get; set; }
        [StringLength(100)]
        public string lz_NumerERP { get; set; }
        [StringLength(64)]
        public string lz_Hash { get; set; }
        public Nullable<bool> lz_Zrealizowano { get; set; }
        /// <summary>
        /// lz_Usunieto is the only non-nullable flag, so every row holds true or false there and
        /// new objects start at false.
        /// </summary>
        public bool lz_Usunieto { get; set; }
        /// <summary>
        /// Defaults to an empty string, as does lz_HostName, so a new order is not saved with null
        /// in either unless a caller sets null, matching waybill's AppVersion and HostName.
        /// </summary>
        [StringLength(25)]
        public string lz_Version { get; set; } = string.Empty;
        [StringLength(255)]
        public string lz_HostName { get; set; } = string.Empty;
        public Nullable<bool> lz_Spakowano { get; set; }
        [StringLength(150)]
        public string lz_Telefon { get; set; }
        [StringLength(100)]
        public string lz_NumerFaktury { get; set; }
        public Nullable<bool> lz_CzyFaktura { get; set; }
        /// <summary>
        /// Unlike the other strings here, lz_Number2sklep has no length attribute, so it has no
        /// declared size.
        /// </summary>
        public string lz_Number2sklep { get; set; }
        public Nullable<int> lz_MarketPlace { get; set; }
        public Nullable<bool> lz_COD { get; set; }

        public virtual sklepy sklepy { get; set; }
    }
}
