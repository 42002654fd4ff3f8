/*
 * Maps the AI_Opisy table, keyed by a string EAN of at most 20 characters, with an optional
 * Description of unbounded nvarchar(max) text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

[Table("AI_Opisy")]
public class AI_Opisy
{
    [MaxLength(20)]
    [Key]
    public string EAN { get; set; } = null!;

    [Column(TypeName = "nvarchar(max)")]
    [MaxLength]
    public string? Description { get; set; }
}
