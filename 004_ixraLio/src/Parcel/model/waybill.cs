/*
 * waybill rows record one waybill each. A row holds its number, carrier, template and label ids,
 * the linked document, the current State text and a tracking number. It also holds print settings
 * and the app version and host name. It links optionally to a sklepy row through Setting; deleting
 * that row removes the waybill and its waybill_state rows. It also links to an AppUser through
 * AppUserId, whose deletion does not remove it.
 */
namespace ixraLio.Parcel.model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("waybills")]
    public class waybill
    {
        [Key]
        public long Id { get; set; }
        [StringLength(64)]
        public string Number { get; set; }
        [StringLength(64)]
        public string CurrierOrder { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public Nullable<int> Carrier { get; set; }
        public Nullable<int> Shipment { get; set; }
        public Nullable<int> Template { get; set; }
        public Nullable<int> Label { get; set; }
        public int TypePrinter { get; set; }
        public Nullable<int> DocumentId { get; set; }
        [StringLength(100)]
        public string DocumentNumber { get; set; }
        [StringLength(50)]
        public string State { get; set; }
        [StringLength(64)]
        public string TrackingNumber { get; set; }
        [StringLength(64)]
        public string Customer { get; set; }
        /// <summary>
        /// The empty-string defaults on AppVersion, HostName and ReturnPackage mean a new waybill
        /// is not saved with null there unless a caller sets null.
        /// </summary>
        [StringLength(25)]
        public string AppVersion { get; set; } = string.Empty;
        [StringLength(255)]
        public string HostName { get; set; } = string.Empty;
        public Nullable<int> FlagId { get; set; }
        public bool LaterAddToERP { get; set; }
        /// <summary>
        /// UserId is a plain integer with no navigation; the user link EF follows is the Guid
        /// AppUserId below.
        /// </summary>
        public Nullable<int> UserId { get; set; }
        public Nullable<int> ShippingERP { get; set; }
        public Nullable<System.DateTime> UpdateDate { get; set; }
        public Nullable<int> TypeLabel { get; set; }
        [ForeignKey("AppUser")]
        public Nullable<Guid> AppUserId { get; set; }
        public bool IsReturn { get; set; } = false;
        public Nullable<int> SplitId { get; set; } = null;
        public string ReturnPackage { get; set; } = string.Empty;

        [ForeignKey("sklepy")]
        public Nullable<int> Setting { get; set; }

        public virtual sklepy sklepy { get; set; }
        public virtual AppUser AppUser { get; set; }
    }
}
