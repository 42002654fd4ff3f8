/*
 * Entity linking a store to a 50-character identifier and a name. It has no Table attribute, so
 * its table name comes from conventions or configuration.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class producent_sklep
    {
        [Key]
        public int producent_Id { get; set; }
        /// <summary>
        /// Property producent_Sklep1 maps to column producent_Sklep. LINQ queries must use the
        /// property name, while raw SQL uses the column name.
        /// </summary>
        [Column("producent_Sklep")]
        public int producent_Sklep1 { get; set; }
        [StringLength(50)]
        public string producent_IdSklepu { get; set; }
        [StringLength(100)]
        public string producent_Nazwa { get; set; }

        public virtual sklepy sklepy { get; set; }
    }
}
