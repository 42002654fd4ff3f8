/*
 * Entity Framework 6 code-first entity classes mapping shop-related tables: shops, their settings
 * and product listings, related-product links, product images and logged requests. sklepy is the
 * principal entity and exposes collections of the dependent rows. Each dependent class points back
 * to it through a virtual sklepy navigation property. Table names come from [Table] attributes
 * where given; column limits and types come from StringLength and Column attributes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace ixraLio.DataNew
{
    /// <summary>
    /// Each row links a master product id to a slave product id, optionally flagged as an accessory
    /// and scoped to a shop.
    /// </summary>
    [Table("produkty_powiazane")]
    public class produkty_powiazane
    {
        [Key]
        public int propod_Id { get; set; }
        public int? propod_Master { get; set; }
        public int? propod_Slave { get; set; }
        public bool? propod_Akcesoria { get; set; }
        public int? propod_Sklep { get; set; }

        public virtual sklepy sklepy { get; set; }
    }

    public class produkty_sklep
    {
        [Key]
        public long psk_Id { get; set; }
        /// <summary>
        /// psk_Sklep, psk_Kod and psk_Dystrybutor form one unique index in that order, so a product
        /// code can repeat only under a different shop or distributor.
        /// </summary>
        [Index("IX_produkty_sklep2", 1, IsUnique = true)]
        public int? psk_Sklep { get; set; }
        public long? psk_IdSklepu { get; set; }
        [Index("IX_produkty_sklep2", 2, IsUnique = true)]
        [StringLength(100)]
        public string psk_Kod { get; set; }
        [StringLength(255)]
        public string psk_Nazwa { get; set; }
        [Index("IX_produkty_sklep2", 3, IsUnique = true)]
        public int? psk_Dystrybutor { get; set; }
        public DateTime? psk_Modyfikacja { get; set; }
        public long? psk_Produkt { get; set; }
        public decimal? psk_Cena { get; set; }
        public bool? psk_Status { get; set; }
        [StringLength(50)]
        public string psk_Paczka { get; set; }
        public int? psk_Wirtualny { get; set; }
        /// <summary>
        /// Although it holds a quantity, it is stored with the money column type, giving fixed
        /// four-decimal precision on SQL Server.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? psk_Ilosc { get; set; }
        public long? psk_Atrybut { get; set; }
        public bool? psk_Sparowany { get; set; }
        [StringLength(100)]
        public string psk_SymbolSklepu { get; set; }
        [StringLength(64)]
        public string psk_SK { get; set; }

        public virtual sklepy sklepy { get; set; }
    }

    /// <summary>
    /// The attribute maps this class to a table name whose capitalisation differs from the class
    /// name.
    /// </summary>
    [Table("produkty_Zdjecia")]
    public class produkty_zdjecia
    {
        [Key]
        public long pz_Id { get; set; }
        public long pz_Produkt { get; set; }
        public bool pz_Domyslne { get; set; }
        public DateTime pz_Data { get; set; }
        [StringLength(255)]
        public string pz_Plik { get; set; }
        [StringLength(32)]
        public string pz_SK { get; set; }
        public int pz_Dystrybutor { get; set; }
        public int pz_Atrybut { get; set; }
    }

    [Table("request")]
    public class request
    {
        [Key]
        public long req_Id { get; set; }
        [StringLength(255)]
        public string req_Key { get; set; }
        public DateTime req_Date { get; set; }
        /// <summary>
        /// Without StringLength these strings map to unlimited-length columns, so full request and
        /// response bodies fit.
        /// </summary>
        public string req_Request { get; set; }
        public string req_Response { get; set; }
        public string req_Url { get; set; }
        public decimal? req_Time { get; set; }
        public int? req_HttpCode { get; set; }
        public int? req_Setting { get; set; }
    }

    [Table("sklepy")]
    public class sklepy
    {
        /// <summary>
        /// Creating the collections up front lets callers add related rows to a new shop without
        /// null checks.
        /// </summary>
        public sklepy()
        {
            produkty_sklep = new HashSet<produkty_sklep>();
            sklepy_ustawienia = new HashSet<sklepy_ustawienia>();
            zamowienia = new HashSet<zamowienia>();
            produkty_powiazane = new HashSet<produkty_powiazane>();
        }
        [Key]
        public int s_Id { get; set; }
        [StringLength(50)]
        public string s_Nazwa { get; set; }
        public bool? s_Default { get; set; }
        [StringLength(255)]
        public string s_Webserwis { get; set; }
        public int? s_IdFirmy { get; set; }
        [StringLength(50)]
        public string s_NazwaFirmy { get; set; }
        
        /// <summary>
        /// Virtual collections let Entity Framework proxies load related rows lazily on first
        /// access.
        /// </summary>
        public virtual ICollection<produkty_sklep> produkty_sklep { get; set; }
        public virtual ICollection<sklepy_ustawienia> sklepy_ustawienia { get; set; }
        public virtual ICollection<zamowienia> zamowienia { get; set; }
        public virtual ICollection<produkty_powiazane> produkty_powiazane { get; set; }
    }

    /// <summary>
    /// Each row stores one named setting for a shop, addressed by name and path.
    /// </summary>
    public class sklepy_ustawienia
    {
        [Key]
        public int su_Id { get; set; }
        public int? su_Sklep { get; set; }
        [StringLength(255)]
        public string su_Name { get; set; }
        [StringLength(255)]
        public string su_Path { get; set; }
        /// <summary>
        /// Only the value is unbounded, while the name and path are limited to 255 characters.
        /// </summary>
        [Column(TypeName = "nvarchar(max)")]
        public string su_Value{ get; set; }

        public virtual sklepy sklepy { get; set; }
    }
}
