/*
 * Maps an allegro_szablony row with a required name and an sz_Wartosc body in the legacy
 * non-Unicode text type, plus optional sz_Produkty, sz_Rzedy and sz_Szerokosc settings. It is
 * referenced by allegro_kategorie_mapa rows and joined to auctions through
 * allegro_szablony_aukcje; both collections start empty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

public class allegro_szablony
{
    [Key]
    public long sz_Id { get; set; }

    [Required]
    [StringLength(255)]
    public string sz_Nazwa { get; set; }

    [Column(TypeName = "text")]
    public string sz_Wartosc { get; set; }

    public bool? sz_Produkty { get; set; }

    public int? sz_Rzedy { get; set; }

    public int? sz_Szerokosc { get; set; }

    public virtual ICollection<allegro_kategorie_mapa> allegro_kategorie_mapa { get; set; } = new HashSet<allegro_kategorie_mapa>();

    public virtual ICollection<allegro_szablony_aukcje> allegro_szablony_aukcje { get; set; } = new HashSet<allegro_szablony_aukcje>();
}
