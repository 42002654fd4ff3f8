/*
 * Entity Framework entity for waybill_states: each row records a dated code and description for
 * one waybill, linked through way_state_Waybill.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace wapro2sklep.model
{
    [Table("waybill_states")]
    public partial class waybill_state
    {
        [System.ComponentModel.DataAnnotations.Key]
        public long way_state_Id { get; set; }

        /// <summary>
        /// A long to match waybill.Id, and nullable, so a state row may have no waybill.
        /// </summary>
        [ForeignKey("Waybills")]
        public long? way_state_Waybill { get; set; }

        public DateTime? way_state_Date { get; set; }

        [StringLength(50)]
        public string way_state_Code { get; set; }

        [StringLength(255)]
        public string way_state_Desc { get; set; }

        public virtual waybill Waybills { get; set; }
    }
}
