/*
 * Maps the documents_processing table, which has the fields of Document without dok_SubiektId and
 * dok_Distributor, linked to sklepy by proc_SklepId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

[Table("documents_processing")]
public class Document_Processing
{
    [Key]
    public int proc_Id { get; set; }

    /// <summary>
    /// proc_SklepId, proc_NumberId and proc_TypeId form the unique index IX_DocumentProcessing in
    /// that order.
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
