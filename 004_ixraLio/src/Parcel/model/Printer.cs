/*
 * Printer maps one row of the Printers table: two identifier strings, a paper size, a numeric
 * print type and an optional link to a sklepy row that cascades on delete. PrinterHelper holds a
 * fixed static list of four print-type id and name pairs, with ids 0 to 3.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Parcel.model
{
    [Table("Printers")]
    public class Printer
    {
        [Key]
        public int Id { get; set; }

        [StringLength(150)]
        public string ComputerId { get; set; }

        [StringLength(150)]
        public string PrintId { get; set; }

        [MaxLength(50)]
        public string SizePrint { get; set; } = "A4";

        public int TypePrint { get; set; }

        [ForeignKey("Settings")]
        public int? Setting { get; set; }

        public virtual sklepy Settings { get; set; }
    }

    public class PrinterHelper
    {
        public static List<TypePrinter> TypePrinters = new List<TypePrinter>()
        {
            new TypePrinter { Id = 0, Name = "PDF" },
            new TypePrinter { Id = 1, Name = "ZPL z PDF" },
            new TypePrinter { Id = 2, Name = "ZPL" },
            new TypePrinter { Id = 3, Name = "PDF (RAW)" }
        };

        public class TypePrinter
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }
    }
}
