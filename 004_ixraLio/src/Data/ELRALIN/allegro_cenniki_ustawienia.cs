/*
 * Maps one name-value pair belonging to an allegro_cenniki row through cenp_Cennik; both strings
 * are required and capped at 255 characters, so numbers are kept as text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

public class allegro_cenniki_ustawienia
{
    [Key]
    public long cenp_Id { get; set; }

    public long cenp_Cennik { get; set; }

    [Required]
    [StringLength(255)]
    public string cenp_Nazwa { get; set; }

    [Required]
    [StringLength(255)]
    public string cenp_Wartosc { get; set; }

    public virtual allegro_cenniki allegro_cenniki { get; set; }
}
