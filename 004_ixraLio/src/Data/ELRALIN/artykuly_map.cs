/*
 * Entity classes, mapped with data annotations, for auction records and their transactions, price
 * lists with their settings and category mappings, and categories. Navigation properties tie the
 * records together: an auction owns a collection of transactions, a price list owns its settings
 * and the category mappings that point to it, and a mapping can also reference a template. The
 * lengths, required flags and money column types set here limit what the database accepts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class swistak_aukcje
    {
        /// <summary>
        /// Starting with an empty set lets code add transactions to a newly constructed auction
        /// without a null check.
        /// </summary>
        public swistak_aukcje()
        {
            this.swistak_aukcje_trans = new HashSet<swistak_aukcje_trans>();
        }

        /// <summary>
        /// This is a single long key with no DatabaseGenerated override, so by Entity Framework
        /// convention its value is generated by the store.
        /// </summary>
        [Key]
        public long au_Id { get; set; }
        public Nullable<int> au_Sklep { get; set; }
        public long au_Aukcja { get; set; }
        public Nullable<int> au_Subiekt { get; set; }
        [StringLength(50)]
        public string au_Symbol { get; set; }
        /// <summary>
        /// Price, cost and VAT use the SQL Server money type and are nullable, so a missing value
        /// stays null rather than becoming zero.
        /// </summary>
        [Column(TypeName = "money")]
        public Nullable<decimal> au_Cena { get; set; }
        public Nullable<int> au_Ilosc { get; set; }
        [Column(TypeName = "money")]
        public Nullable<decimal> au_Koszt { get; set; }
        [StringLength(15)]
        public string au_JMs { get; set; }
        [Column(TypeName = "money")]
        public Nullable<decimal> au_VAT { get; set; }
        public Nullable<bool> au_Zakonczona { get; set; }
        /// <summary>
        /// Virtual navigation properties let Entity Framework substitute lazy-loading proxies when
        /// that feature is enabled.
        /// </summary>
        public virtual sklepy sklepy { get; set; }
        public virtual ICollection<swistak_aukcje_trans> swistak_aukcje_trans { get; set; }
    }

    public class swistak_aukcje_trans
    {
        [Key]
        public long aut_Id { get; set; }
        public long aut_Aukcja { get; set; }
        public long aut_Transakcja { get; set; }
        public int aut_IdProgramu { get; set; }
        /// <summary>
        /// Required together with the length limit means validation rejects a null or empty address
        /// and any address longer than 100 characters.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string aut_Email { get; set; }
        public virtual swistak_aukcje swistak_aukcje { get; set; }
    }

    public class swistak_cenniki
    {
        /// <summary>
        /// Both collections start empty, so settings and mappings can be added before the price
        /// list is saved.
        /// </summary>
        public swistak_cenniki()
        {
            this.swistak_cenniki_ustawienia = new HashSet<swistak_cenniki_ustawienia>();
            this.swistak_kategorie_mapa = new HashSet<swistak_kategorie_mapa>();
        }

        [Key]
        public long cen_Id { get; set; }
        [StringLength(255)]
        [Required]
        public string cen_Nazwa { get; set; }
        public virtual ICollection<swistak_cenniki_ustawienia> swistak_cenniki_ustawienia { get; set; }
        public virtual ICollection<swistak_kategorie_mapa> swistak_kategorie_mapa { get; set; }
    }

    public class swistak_cenniki_ustawienia
    {
        [Key]
        public long cenp_Id { get; set; }
        public long cenp_Cennik { get; set; }
        public int cenp_Typ { get; set; }
        [Required]
        [StringLength(255)]
        public string cenp_Nazwa { get; set; }
        public int cenp_Od { get; set; }
        public int cenp_Do { get; set; }
        public decimal cenp_Cena { get; set; }
        public virtual swistak_cenniki swistak_cenniki { get; set; }
    }

    public class swistak_kategorie
    {
        /// <summary>
        /// Column orders 0 and 1 fix the composite key as (kat_Id, kat_Sklep), so the same category
        /// id may appear once per shop value. The application assigns both values, not the
        /// database.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public int kat_Id { get; set; }
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 1)]
        public int kat_Sklep { get; set; }
        [StringLength(255)]
        public string kat_Nazwa { get; set; }
        public Nullable<int> kat_Rodzic { get; set; }
        public Nullable<System.DateTime> kat_Dodanie { get; set; }
        public Nullable<System.DateTime> kat_Modyfikacja { get; set; }
        public Nullable<bool> kat_Export { get; set; }
    }

    public class swistak_kategorie_mapa
    {
        /// <summary>
        /// The three-part key is ordered category, shop, mapping, and the code supplies every
        /// value, so a duplicate triple is rejected when it is saved.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public int skm_Kategoria { get; set; }
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 1)]
        public int skm_Sklep { get; set; }
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 2)]
        public int skm_Mapa { get; set; }
        /// <summary>
        /// These references are nullable, so a mapping may exist without a price list or template,
        /// and the matching navigation properties below are then null.
        /// </summary>
        public Nullable<long> skm_Cennik { get; set; }
        public Nullable<long> skm_Szablon { get; set; }
        [StringLength(50)]
        public string skm_PoziomCenowy { get; set; }
        [StringLength(50)]
        public string skm_KupTeraz { get; set; }
        public virtual swistak_cenniki swistak_cenniki { get; set; }
        public virtual swistak_szablony swistak_szablony { get; set; }
    }
}
