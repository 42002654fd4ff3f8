/*
 * Keeps one log row for a document and shop: a type, dates, a one-character status, the shop's
 * status, a schedule flag, a JSON payload, a message and the user behind it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table wyslane, as the emow2s context maps it (columns as in ixraLio.Parcel.model.wyslane).
    [Table("wyslane")]
    public partial class wyslane
    {
        [Key]
        public int log_Id { get; set; }
        public Nullable<int> log_Typ { get; set; }
        public int log_Dokument { get; set; }
        public Nullable<System.DateTime> log_Data { get; set; }
        [ForeignKey("sklepy")]
        public Nullable<int> log_Sklep { get; set; }
        [MaxLength(1)]
        public string log_Status { get; set; }
        public Nullable<int> log_ShopStatus { get; set; }
        public bool log_IsScheduled { get; set; }
        /// <summary>
        /// MaxLength with no value maps to the unlimited column size, so neither the JSON nor the
        /// message text has a length cap.
        /// </summary>
        [MaxLength]
        public string log_JSON { get; set; }
        [MaxLength]
        public string log_Msg { get; set; }
        public Nullable<System.DateTime> log_ExecutionDate { get; set; }
        /// <summary>
        /// An optional user id that ForeignKey ties to the AppUser navigation, so a row without a
        /// user has no AppUser.
        /// </summary>
        [ForeignKey("AppUser")]
        public Nullable<Guid> log_UserId { get; set; }
        public virtual sklepy sklepy { get; set; }
        public virtual AppUser AppUser { get; set; }
    }
}
