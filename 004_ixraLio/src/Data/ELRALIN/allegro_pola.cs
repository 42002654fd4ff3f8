/*
 * Maps an allegro_pola row keyed by a long pole_Id, with a name of up to 100 characters and three
 * optional integer settings.
 */
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Data.ELRALIN;

public class allegro_pola
{
    [Key]
    public long pole_Id { get; set; }

    [StringLength(100)]
    public string pole_Name { get; set; }

    public int? pole_Typ { get; set; }

    public int? pole_Kolejnosc { get; set; }

    public int? pole_Klucz { get; set; }
}
