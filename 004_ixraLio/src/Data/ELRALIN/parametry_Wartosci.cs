/*
 * Entity for a value row that optionally belongs to one parametry row and is referenced by many
 * produkty_Parametr rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class parametry_Wartosci
    {
        public parametry_Wartosci()
        {
            this.produkty_Parametr = new HashSet<produkty_Parametr>();
        }

        [Key]
        public int parw_Id { get; set; }
        public Nullable<int> parw_Parametr { get; set; }
        /// <summary>
        /// Mapped to the SQL text column type, so this model puts no length cap on the value,
        /// unlike the StringLength fields around it.
        /// </summary>
        [Column(TypeName = "text")]
        public string parw_Wartosc { get; set; }
        [StringLength(32)]
        public string parw_SK { get; set; }
        /// <summary>
        /// Required makes the column non-nullable. Standard DataAnnotations validation also rejects
        /// an empty string here unless AllowEmptyStrings is set; the same applies to parw_Typ.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string parw_JM { get; set; }
        [Required]
        [StringLength(50)]
        public string parw_Typ { get; set; }
        public Nullable<int> parw_Dystrybutor { get; set; }

        public virtual parametry parametry { get; set; }
        public virtual ICollection<produkty_Parametr> produkty_Parametr { get; set; }
    }
}
