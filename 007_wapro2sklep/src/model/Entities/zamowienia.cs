/*
 * Holds one shop order as an Entity Framework row: a long key, mostly nullable columns, text
 * columns whose StringLength limits are checked on save, and a link to its sklepy row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table zamowienia, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.zamowienia).
    [Table("zamowienia")]
    public partial class zamowienia
    {
        /// <summary>
        /// The key is a long, which is why zamowienia_lines.lzl_Document, the foreign key pointing
        /// here, is a nullable long.
        /// </summary>
        [Key]
        public long lz_Id { get; set; }
        public Nullable<int> lz_Zamowienie { get; set; }
        [StringLength(50)]
        public string lz_NumerSklepu { get; set; }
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
        [StringLength(255)]
        public string lz_Uwagi { get; set; }
        public Nullable<int> lz_Source { get; set; }
        [StringLength(255)]
        public string lz_NumerListu { get; set; }
        [StringLength(100)]
        public string lz_NumerERP { get; set; }
        [StringLength(100)]
        public string lz_Number2sklep { get; set; }
        [StringLength(100)]
        public string lz_NumerFaktury { get; set; }
        [StringLength(50)]
        public string lz_Telefon { get; set; }
        [StringLength(255)]
        public string lz_Hash { get; set; }
        /// <summary>
        /// lz_GUID is the only text column here without a StringLength limit.
        /// </summary>
        public string lz_GUID { get; set; }
        public Nullable<bool> lz_CzyFaktura { get; set; }
        public Nullable<bool> lz_Zrealizowano { get; set; }
        /// <summary>
        /// These three flags cannot be null, so a new row saves false for each unless set, while
        /// lz_Wyslano, lz_CzyFaktura and lz_Zrealizowano may stay null.
        /// </summary>
        public bool lz_Usunieto { get; set; }
        public bool lz_Spakowano { get; set; }
        public bool lz_CanBeFulfilled { get; set; }
        public Nullable<int> lz_MarketPlace { get; set; }
        [StringLength(100)]
        public string lz_ViesIdentifier { get; set; }
        [StringLength(50)]
        public string lz_Version { get; set; }
        [StringLength(100)]
        public string lz_HostName { get; set; }
        /// <summary>
        /// Being virtual lets Entity Framework load the shop lazily; no property is marked as its
        /// foreign key, so lz_Sklep is not tied to it by attribute.
        /// </summary>
        public virtual sklepy sklepy { get; set; }
    }
}
