/*
 * Entity Framework row for the EventLog table: a text message with an optional time, type, process
 * and SKU, linked to a sklepy row through the nullable ev_Sklep foreign key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    [Table("EventLog")]
    public class EventLog
    {
        public EventLog()
        {
            // New entries store an empty SKU rather than null unless the caller sets one.
            ev_SKU = string.Empty;
        }
        [Key]
        public long ev_Id { get; set; }
        [Column(TypeName = "text")]
        public string ev_Msg { get; set; }
        public DateTime? ev_Data { get; set; }
        public int? ev_Type { get; set; }
        public int? ev_Process { get; set; }
        public string ev_SKU { get; set; }
        [ForeignKey("sklepy")]
        public int? ev_Sklep { get; set; }

        public virtual sklepy sklepy { get; set; }
    }
}
