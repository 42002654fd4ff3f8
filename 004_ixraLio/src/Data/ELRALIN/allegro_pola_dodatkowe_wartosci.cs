/*
 * Maps one value row of an allegro_pola_dodatkowe entry, linked through pdw_Pole, with a name and
 * pdw_ParamValues each capped at 255 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Data.ELRALIN;

public class allegro_pola_dodatkowe_wartosci
{
    [Key]
    public int pdw_Id { get; set; }

    public int pdw_Pole { get; set; }

    [StringLength(255)]
    public string pdw_Nazwa { get; set; }

    [StringLength(255)]
    public string pdw_ParamValues { get; set; }

    public virtual allegro_pola_dodatkowe allegro_pola_dodatkowe { get; set; }
}
