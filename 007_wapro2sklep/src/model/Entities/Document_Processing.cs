/*
 * Maps one row of the documents_processing table, with a unique index that allows only one row per
 * shop, number id and document type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table documents_processing, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.Document_Processing).
    [Table("documents_processing")]
    public partial class Document_Processing
    {
        [Key]
        public int proc_Id { get; set; }
        /// <summary>
        /// First column of the unique index IX_DocumentProcessing; with proc_NumberId (2) and
        /// proc_TypeId (3), inserting a second row with the same three values fails.
        /// </summary>
        [Index("IX_DocumentProcessing", 1, IsUnique = true)]
        [ForeignKey("sklepy")]
        public int? proc_SklepId { get; set; }
        [MaxLength(50)]
        public string proc_Number { get; set; }
        [Index("IX_DocumentProcessing", 3, IsUnique = true)]
        public int proc_TypeId { get; set; }
        public DateTime proc_Date { get; set; }
        [Index("IX_DocumentProcessing", 2, IsUnique = true)]
        public long proc_NumberId { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
