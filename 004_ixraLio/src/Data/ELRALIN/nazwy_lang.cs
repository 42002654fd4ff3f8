/*
 * Entity whose rows each pair one nazwy row with one language row through non-nullable long keys.
 * Each row also carries text of up to 255 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class nazwy_lang
    {
        [Key]
        public long nazLang_Id { get; set; }
        public long nazLang_Lang { get; set; }
        [StringLength(255)]
        public string nazLang_Nazwa { get; set; }
        public long nazLang_Nazwy { get; set; }

        public virtual language language { get; set; }
        public virtual nazwy nazwy { get; set; }
    }
}
