/*
 * sklepy rows, keyed by s_Id, are the parent that waybill, Delivery, wyslane, Printer,
 * waybill_flag, zamowienia and uwagi rows point to; deleting one cascades to all of these except
 * uwagi.
 */
namespace ixraLio.Parcel.model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("sklepy")]
    public class sklepy
    {
        [Key]
        public int s_Id { get; set; }
        [StringLength(50)]
        public string s_Nazwa { get; set; }
        public Nullable<bool> s_Default { get; set; }
        [StringLength(255)]
        public string s_Webserwis { get; set; }
        public Nullable<int> s_IdFirmy { get; set; }
        [StringLength(50)]
        public string s_NazwaFirmy { get; set; }
    }
}
