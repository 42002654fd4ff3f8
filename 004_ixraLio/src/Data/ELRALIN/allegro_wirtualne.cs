/*
 * Maps an allegro_wirtualne row with name, symbol, a money price, text aw_Opis, an optional
 * aw_Produkt id and an aw_BezKonca flag. It owns allegro_wirtualne_zestawy rows in a collection
 * that starts empty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

public class allegro_wirtualne
{
    [Key]
    public int aw_Id { get; set; }

    [StringLength(50)]
    public string aw_Nazwa { get; set; }

    [StringLength(50)]
    public string aw_Symbol { get; set; }

    /// <summary>
    /// aw_Ilosc is a nullable decimal, so it can hold fractional values unlike the int quantity
    /// fields elsewhere.
    /// </summary>
    public decimal? aw_Ilosc { get; set; }

    [Column(TypeName = "money")]
    public decimal? aw_Cena { get; set; }

    [Column(TypeName = "text")]
    public string aw_Opis { get; set; }

    public int? aw_Produkt { get; set; }

    public bool? aw_BezKonca { get; set; }

    public virtual ICollection<allegro_wirtualne_zestawy> allegro_wirtualne_zestawy { get; set; } = new HashSet<allegro_wirtualne_zestawy>();
}
