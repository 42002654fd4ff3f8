/*
 * Entity Framework row keyed by the string kc_SK of at most 50 characters, so callers must supply
 * the key. Its other integers are nullable, and no navigation property links them to other tables.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    public class kategorie_cechy
    {
        public kategorie_cechy()
        {
        }

        [Key]
        [StringLength(50)]
        public string kc_SK { get; set; }
        public int? kc_Kategoria { get; set; }
        [StringLength(50)]
        public string kc_Nazwa { get; set; }
        public int? kc_Cecha { get; set; }
        public int? kc_Wapro { get; set; }
    }
}
