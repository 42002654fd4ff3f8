/*
 * Dictionary of state codes per carrier, each with a display name.
 */
namespace ixraLio.Parcel.model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("waybill_dict_states")]
    public class waybill_dict_state
    {
        [Key]
        public int wayds_Id { get; set; }
        /// <summary>
        /// Carrier and Code form one unique index in that order, so the same code may appear for
        /// two carriers but only once per carrier.
        /// </summary>
        [Index("IX_waybill_dict_states", IsUnique = true, Order = 1)]
        public Nullable<int> wayds_Carrier { get; set; }
        [StringLength(50)]
        [Index("IX_waybill_dict_states", IsUnique = true, Order = 2)]
        public string wayds_Code { get; set; }
        [StringLength(255)]
        public string wayds_Name { get; set; }
    
    }
}
