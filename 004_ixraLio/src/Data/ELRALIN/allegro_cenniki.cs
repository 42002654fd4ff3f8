/*
 * Maps an allegro_cenniki row with a required name of up to 255 characters. It owns
 * allegro_cenniki_ustawienia name-value rows and is referenced by allegro_kategorie_mapa rows;
 * both collections start empty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Data.ELRALIN;

public class allegro_cenniki
{
    [Key]
    public long cen_Id { get; set; }

    [Required]
    [StringLength(255)]
    public string cen_Nazwa { get; set; }

    public virtual ICollection<allegro_kategorie_mapa> allegro_kategorie_mapa { get; set; } = new HashSet<allegro_kategorie_mapa>();

    public virtual ICollection<allegro_cenniki_ustawienia> allegro_cenniki_ustawienia { get; set; } = new HashSet<allegro_cenniki_ustawienia>();
}
