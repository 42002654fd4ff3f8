/*
 * Maps one transaction recorded for an allegro_aukcje row, with its program id and a required
 * email of at most 100 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

public class allegro_aukcje_trans
{
    [Key]
    public long aut_Id { get; set; }

    public long aut_Aukcja { get; set; }

    public long aut_Transakcja { get; set; }

    public int aut_IdProgramu { get; set; }

    [Required]
    [StringLength(100)]
    public string aut_Email { get; set; }

    public virtual allegro_aukcje allegro_aukcje { get; set; }
}
