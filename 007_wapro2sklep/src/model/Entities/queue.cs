using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table queue, as the emow2s context maps it: a document
    // (OrderID of kind DocType) of a shop (Setting) waiting to be processed; Ended closes it.
    [Table("queue")]
    public partial class queue
    {
        [Key]
        public int Id { get; set; }
        public int? OrderID { get; set; }
        [StringLength(100)]
        public string OrderSKU { get; set; }
        public int DocType { get; set; }
        public int? Setting { get; set; }
        public DateTime? Date { get; set; }
        [StringLength(255)]
        public string State { get; set; }
        public bool? Block { get; set; }
        public DateTime? UnlockDate { get; set; }
        public bool? Ended { get; set; }
        public DateTime? EndedDate { get; set; }
        public virtual sklepy Sklepy { get; set; }

        /// <summary>
        /// Takes the entry off the queue: it is closed now and no longer blocked.
        /// </summary>
        public void remove()
        {
            Ended = true;
            EndedDate = DateTime.Now;
            Block = false;
        }
    }
}
