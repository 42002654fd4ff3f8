/*
 * Holds one address row for an order: name, street, code, phone, city, country, NIP, email, first
 * name and last name, each capped by its StringLength, plus an optional lza_Typ number.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class zamowienia_adres
    {
        [Key]
        public long lza_Id { get; set; }

        /// <summary>
        /// The attribute must match the navigation property Zamowienia, capital Z. It is nullable,
        /// so an address row can exist without an order.
        /// </summary>
        [ForeignKey("Zamowienia")]
        public long? lza_Dokument { get; set; }

        [StringLength(255)]
        public string lza_Nazwa { get; set; }

        [StringLength(255)]
        public string lza_Ulica { get; set; }

        [StringLength(50)]
        public string lza_Kod { get; set; }

        [StringLength(50)]
        public string lza_Telefon { get; set; }

        [StringLength(255)]
        public string lza_Miasto { get; set; }

        [StringLength(255)]
        public string lza_Kraj { get; set; }

        [StringLength(255)]
        public string lza_NIP { get; set; }

        [StringLength(255)]
        public string lza_Email { get; set; }

        public int? lza_Typ { get; set; }

        [StringLength(255)]
        public string lza_Imie { get; set; }

        [StringLength(255)]
        public string lza_Nazwisko { get; set; }

        public virtual zamowienia Zamowienia { get; set; }

    }
}
