/*
 * waybill_state rows form the status history of a waybill, each with date, code, description and
 * depot; deleting the waybill deletes them. WayBillStateViewModel is a flat shape with the same
 * fields plus a TrackingNumber in place of the waybill link.
 */
namespace ixraLio.Parcel.model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("waybill_states")]
    public class waybill_state
    {
        [Key]
        public long way_state_Id { get; set; }
        [ForeignKey("Waybills")]
        public Nullable<long> way_state_Waybill { get; set; }
        public DateTime? way_state_Date { get; set; }
        [StringLength(50)]
        public string way_state_Code { get; set; }
        [StringLength(255)]
        public string way_state_Desc { get; set; }
        [StringLength(50)]
        public string way_state_Depot { get; set; }
        public virtual waybill Waybills { get; set; }
    }
    /// <summary>
    /// The context has no DbSet for this class and no entity refers to it, so its Key attribute
    /// does not make it a mapped table here.
    /// </summary>
    public class WayBillStateViewModel
    {
        [Key]
        public long Id { get; set; }
        public string TrackingNumber { get; set; }
        public DateTime? Date { get; set; }
        [StringLength(50)]
        public string Code { get; set; }
        [StringLength(255)]
        public string Description { get; set; }
        [StringLength(50)]
        public string Depot { get; set; }
    }
}
