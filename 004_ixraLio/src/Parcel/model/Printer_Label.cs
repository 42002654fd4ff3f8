/*
 * Printer_Labels row whose PrintId holds the integer key of a Printer, not Printer's own string
 * PrintId; deleting that printer deletes its labels.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Parcel.model
{
    [Table("Printer_Labels")]
    public class Printer_Label
    {
        [Key]
        public int Id { get; set; }

        [ForeignKey("Printers")]
        public int? PrintId { get; set; }

        public int? TypeLabel { get; set; }

        public virtual Printer Printers { get; set; }
    }
}
