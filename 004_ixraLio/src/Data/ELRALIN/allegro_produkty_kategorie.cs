/*
 * Maps an allegro_produkty_kategorie row tying optional shop, category and product ids, with a
 * sklepy navigation and two navigations to rows of this same type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

public class allegro_produkty_kategorie
{
    [Key]
    public long aprokat_Id { get; set; }

    public int? aprokat_Sklep { get; set; }

    public int? aprokat_Kategoria { get; set; }

    public int? aprokat_Produkt { get; set; }

    public virtual sklepy sklepy { get; set; }

    public virtual allegro_produkty_kategorie allegro_produkty_kategorie1 { get; set; }

    public virtual allegro_produkty_kategorie allegro_produkty_kategorie2 { get; set; }
}
