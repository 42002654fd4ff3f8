/*
 * Maps rows of the allegro_aukcje table, the only set AllegroContext exposes, to objects; the
 * attributes fix the key, string lengths and money columns, and nullable properties take database
 * NULLs unchanged.
 */
namespace allegro_api.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// A shop product's Allegro offer: the offer number, the ERP product it sells, what was last
    /// sent and what the last check of the offer found.
    /// </summary>
    [Table("allegro_aukcje")]
    public class allegro_aukcje
    {
        /// <summary>
        /// The table's own row key, separate from au_Aukcja, which is a plain column.
        /// </summary>
        [Key]
        public long au_Id { get; set; }

        public int? au_Sklep { get; set; }

        public long au_Aukcja { get; set; }

        public int? au_Subiekt { get; set; }

        [StringLength(50)]
        public string au_Symbol { get; set; }

        [StringLength(255)]
        public string au_Nazwa { get; set; }

        /// <summary>
        /// Stored as SQL Server money, which keeps four decimal places, so finer decimals are
        /// rounded on write.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? au_Cena { get; set; }

        public int? au_Ilosc { get; set; }

        [Column(TypeName = "money")]
        public decimal? au_Koszt { get; set; }

        [Column(TypeName = "money")]
        public decimal? au_VAT { get; set; }

        [StringLength(15)]
        public string au_JMs { get; set; }

        public bool? au_Zakonczona { get; set; }

        public int? au_Wirtualny { get; set; }

        public DateTime? au_DataKoniec { get; set; }

        public int? au_AktIlosc { get; set; }

        [Column(TypeName = "money")]
        public decimal? au_AktCena { get; set; }

        public DateTime? au_AktData { get; set; }

        public bool? au_Szkic { get; set; }

        public DateTime? au_CheckDate { get; set; }

        /// <summary>
        /// Entity Framework's validation on save rejects text longer than 50 characters here.
        /// </summary>
        [StringLength(50)]
        public string au_State { get; set; }
    }
}
