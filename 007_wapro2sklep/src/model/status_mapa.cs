/*
 * Entity Framework entity with no Table attribute, so its table name comes from EF convention; a
 * row ties an optional sklepy row to an optional status_program row with extra status values.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Spatial;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;


namespace wapro2sklep.model
{
    public partial class status_mapa
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int statm_Id { get; set; }

        [ForeignKey("sklepy")]
        public int? statm_Sklep { get; set; }

        /// <summary>
        /// A plain nullable int with no foreign key, unlike statm_StatusProgram.
        /// </summary>
        public int? statm_StatusSklep { get; set; }

        [ForeignKey("status_program")]
        public int? statm_StatusProgram { get; set; }

        public bool? status_Zaplacone { get; set; }

        public int? statm_Typ { get; set; }

        public virtual sklepy sklepy { get; set; }

        public virtual status_program status_program { get; set; }
    }
}
