/*
 * Declares two entity classes, each mapped to an explicitly named table with an int [Key]. Their
 * non-nullable int and bool columns default to 0 or false unless set.
 */
namespace ixraLio.DataNew
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// Optional date and flag columns are nullable; pd_Allegro has no length cap.
    /// </summary>
    [Table("allegro_pola_dodatkowe")]
public class allegro_pola_dodatkowe
{

    [Key]
    public int pd_Id { get; set; }

    public string pd_Allegro { get; set; }

    public int pd_Sklep { get; set; }

    public bool pd_Aktywne { get; set; }

    public int pd_ResType { get; set; }

    [StringLength(255)]
    public string pd_Nazwa { get; set; }

    public Nullable<System.DateTime> pd_Dodanie { get; set; }

    public Nullable<System.DateTime> pd_Modyfikacja { get; set; }

    public Nullable<bool> pd_Required { get; set; }

    public Nullable<bool> pd_PN { get; set; }

    public Nullable<bool> pd_Producer { get; set; }

}
}
namespace ixraLio.DataNew
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// Row with three required int columns besides its key.
    /// </summary>
    [Table("allegro_produkty")]
public class allegro_produkty
{

    [Key]
    public int ap_Id { get; set; }

    public int ap_Sklep { get; set; }

    public int ap_Subiekt { get; set; }

    public int ap_Wirtualny { get; set; }

}
}
