/*
 * Maps the language table: a name, an ISO code of up to 10 characters, collections of
 * atrybuty_lang, atrybuty_nazwa_lang, nazwy_lang and vat_lang rows, and two navigations to other
 * language rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    [Table("language")]
    public class language
    {
        public language()
        {
            // All four collections are created here, so rows can be added to a new language object
            // without first assigning a collection.
            this.atrybuty_lang = new HashSet<atrybuty_lang>();
            this.atrybuty_nazwa_lang = new HashSet<atrybuty_nazwa_lang>();
            this.nazwy_lang = new HashSet<nazwy_lang>();
            this.vat_lang = new HashSet<vat_lang>();
        }

        [Key]
        public long lang_Id { get; set; }

        [StringLength(50)]
        public string lang_Nazwa { get; set; }

        [StringLength(10)]
        public string lang_ISO { get; set; }

        public virtual ICollection<atrybuty_lang> atrybuty_lang { get; set; }

        public virtual ICollection<atrybuty_nazwa_lang> atrybuty_nazwa_lang { get; set; }

        public virtual language language1 { get; set; }

        public virtual language language2 { get; set; }

        public virtual ICollection<nazwy_lang> nazwy_lang { get; set; }

        public virtual ICollection<vat_lang> vat_lang { get; set; }
    }
}
