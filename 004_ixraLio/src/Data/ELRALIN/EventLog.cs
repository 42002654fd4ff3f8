/*
 * Maps one row of the EventLog table: a text message with an optional time, store link, type,
 * process number and SKU.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    [Table("EventLog")]
    public class EventLog
    {
        [Key]
        public long ev_Id { get; set; }

        [Column(TypeName = "text")]
        public string ev_Msg { get; set; }
        public DateTime? ev_Data { get; set; }

        [ForeignKey("sklepy")]
        public int? ev_Sklep { get; set; }
        public int? ev_Type { get; set; }
        public int? ev_Process { get; set; }
        /// <summary>
        /// Starts as an empty string, so a new entry has a non-null SKU even when none is set.
        /// </summary>
        public string ev_SKU { get; set; } = string.Empty;

        public virtual sklepy sklepy { get; set; }
    }
}
