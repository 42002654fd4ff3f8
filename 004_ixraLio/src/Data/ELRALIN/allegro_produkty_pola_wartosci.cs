/*
 * Maps one pair for an allegro_produkty row through apw_Produkt; apw_Pole is stored as a string of
 * up to 255 characters, not as an id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

public class allegro_produkty_pola_wartosci
{
    [Key]
    public int apw_Id { get; set; }

    public int apw_Produkt { get; set; }

    [StringLength(255)]
    public string apw_Pole { get; set; }

    [StringLength(255)]
    public string apw_Wartosc { get; set; }

    public virtual allegro_produkty allegro_produkty { get; set; }
}
