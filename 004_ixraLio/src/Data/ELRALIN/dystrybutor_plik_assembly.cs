/*
 * One entry per distributor holds a dystpa_Typ number, two method strings of up to 100 characters,
 * a dystpa_Kolejnosc position, a name and three flags. It has navigations to a distributor and a
 * file.
 */
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Data.ELRALIN
{
    public class dystrybutor_plik_assembly
    {
        [Key]
        public int dystpa_Id { get; set; }

        public int? dystpa_Dystrybutor { get; set; }

        public int? dystpa_Typ { get; set; }

        [StringLength(100)]
        public string dystpa_Metoda { get; set; }

        [StringLength(100)]
        public string dystpa_Metoda2 { get; set; }

        public int? dystpa_Kolejnosc { get; set; }

        [StringLength(50)]
        public string dystpa_Nazwa { get; set; }

        /// <summary>
        /// All three flags are bool?, so a stored null is kept apart from false, and readers must
        /// choose how to treat it.
        /// </summary>
        public bool? dystpa_Widok { get; set; }

        public bool? dystpa_Online { get; set; }

        public bool? dystpa_Offline { get; set; }

        public virtual sl_dystrybutor sl_dystrybutor { get; set; }

        public virtual sl_pliki sl_pliki { get; set; }
    }
}
