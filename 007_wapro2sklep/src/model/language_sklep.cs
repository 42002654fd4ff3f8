/*
 * Entity Framework row that links a language to a sklepy row; langs_Lang is a long, like lang_Id.
 * It also holds a langs_Pole string of at most 50 characters and a nullable langs_Widok flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    public class language_sklep
    {
        public language_sklep()
        {
        }

        [Key]
        public int langs_Id { get; set; }
        public long? langs_Lang { get; set; }
        public bool? langs_Widok { get; set; }
        public int? langs_Sklep { get; set; }
        [StringLength(50)]
        public string langs_Pole { get; set; }

        public virtual language language { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
