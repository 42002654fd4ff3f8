/*
 * Entity Framework row for the language table with a name, an ISO code, two self-referencing
 * navigations and the language_sklep rows that point to it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    [Table("language")]
    public class language
    {
        public language()
        {
            // The collection starts empty so that language_sklep rows can be added to a new
            // language before it is saved or loaded.
            this.language_sklep = new HashSet<language_sklep>();
        }

        [Key]
        public long lang_Id { get; set; }
        [StringLength(50)]
        public string lang_Nazwa { get; set; }
        [StringLength(10)]
        public string lang_ISO { get; set; }

        public virtual language language1 { get; set; }
        public virtual language language2 { get; set; }
        public virtual ICollection<language_sklep> language_sklep { get; set; }
    }
}
