/*
 * Maps an allegro_kategorie row identified by a composite key, with a name, an optional kat_Rodzic
 * id, add and modify timestamps and two nullable flags.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

public class allegro_kategorie
{
    /// <summary>
    /// kat_Id and kat_Sklep form the primary key in that order, and neither is generated by the
    /// database, so callers must set both; one kat_Id can repeat for different kat_Sklep values.
    /// </summary>
    [Key]
    [Column(Order = 0)]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int kat_Id { get; set; }

    [Key]
    [Column(Order = 1)]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int kat_Sklep { get; set; }

    [StringLength(255)]
    public string kat_Nazwa { get; set; }

    public int? kat_Rodzic { get; set; }

    public DateTime? kat_Dodanie { get; set; }

    public DateTime? kat_Modyfikacja { get; set; }

    public bool? kat_Export { get; set; }

    public bool? kat_CzySklep { get; set; }
}
