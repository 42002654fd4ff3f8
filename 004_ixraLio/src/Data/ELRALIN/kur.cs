/*
 * Holds a named entry with an ISO code of up to 10 characters, an optional int kurs_Przelicznik
 * and an optional decimal kurs_Kurs.
 */
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Data.ELRALIN
{
    public class kur
    {
        [Key]
        public int kurs_Id { get; set; }

        [StringLength(50)]
        public string kurs_Nazwa { get; set; }

        [StringLength(10)]
        public string kurs_ISO { get; set; }

        public int? kurs_Przelicznik { get; set; }

        public decimal? kurs_Kurs { get; set; }
    }
}
