/*
 * waybill_flags rows pair a code with an integer flag for one sklepy row, reached through
 * Settings; deleting that sklepy row deletes its flags.
 */
namespace ixraLio.Parcel.model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("waybill_flags")]
    public class waybill_flag
    {
        [Key]
        public int wayf_Id { get; set; }
        [ForeignKey("Settings")]
        public Nullable<int> wayf_Setting { get; set; }
        [StringLength(50)]
        public string wayf_Code { get; set; }
        public Nullable<int> wayf_Flag { get; set; }

        public virtual sklepy Settings { get; set; }
    }
}
