/*
 * Maps a link row joining one allegro_szablony and one allegro_aukcje through szp_Szablon and
 * szp_Aukcja, either of which may be null.
 */
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Data.ELRALIN;

public class allegro_szablony_aukcje
{
    [Key]
    public long szp_Id { get; set; }

    public long? szp_Szablon { get; set; }

    public long? szp_Aukcja { get; set; }

    public virtual allegro_aukcje allegro_aukcje { get; set; }

    public virtual allegro_szablony allegro_szablony { get; set; }
}
