/*
 * Pairs a category with a store category id. Both properties are keys, ordered category first, and
 * neither is generated, so the caller supplies both.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class kategorie_Sklepu
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int kato_Kategoria { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long Kato_KategoriaSklepu { get; set; }

        public virtual kategorie kategorie { get; set; }
    }

}
