/*
 * Maps an allegro_koszt row with an optional name of up to 50 characters and nullable ak_Od, ak_Do
 * and ak_Koszt amounts, all stored as SQL money.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

public class allegro_koszt
{
    [Key]
    public int ak_Id { get; set; }

    [StringLength(50)]
    public string ak_Nazwa { get; set; }

    [Column(TypeName = "money")]
    public decimal? ak_Od { get; set; }

    [Column(TypeName = "money")]
    public decimal? ak_Do { get; set; }

    [Column(TypeName = "money")]
    public decimal? ak_Koszt { get; set; }
}
