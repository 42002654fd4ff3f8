using System.ComponentModel.DataAnnotations;

namespace ixraLio.Data.ELRALIN;

/// <summary>
/// A changed option, by name; ELRALINModel maps Name as a non-Unicode column.
/// </summary>
public class changed_Options
{
    [Key]
    public int Id { get; set; }

    public string Name { get; set; }
}
