/*
 * Maps a document record for a sklepy row, holding its number, type, date, a numeric number id and
 * dok_SubiektId and dok_Distributor values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

public class Document
{
    [Key]
    public int doc_Id { get; set; }

    /// <summary>
    /// doc_SklepId, dok_NumberId and doc_TypeId are positions 1, 2 and 3 of the unique index
    /// IX_Document, so one number id of a given type is stored once per shop.
    /// </summary>
    [Index("IX_Document", 1, IsUnique = true)]
    [ForeignKey("sklepy")]
    public int? doc_SklepId { get; set; }

    [MaxLength(50)]
    public string doc_Number { get; set; }

    [Index("IX_Document", 3, IsUnique = true)]
    public int doc_TypeId { get; set; }

    public DateTime dok_Date { get; set; }

    [Index("IX_Document", 2, IsUnique = true)]
    public long dok_NumberId { get; set; }

    public int dok_SubiektId { get; set; }

    public int dok_Distributor { get; set; }

    public virtual sklepy sklepy { get; set; }
}
