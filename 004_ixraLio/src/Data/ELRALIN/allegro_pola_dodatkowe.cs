/*
 * Maps an allegro_pola_dodatkowe row for one sklepy row. It carries pd_Allegro, a name, add and
 * modify timestamps and optional flags about being required, variants and custom values. Its
 * allegro_pola_dodatkowe_wartosci collection holds the related value rows and starts empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Data.ELRALIN;

public class allegro_pola_dodatkowe
{
    [Key]
    public int pd_Id { get; set; }

    public int pd_Allegro { get; set; }

    public int pd_Sklep { get; set; }

    [StringLength(255)]
    public string pd_Nazwa { get; set; }

    public DateTime? pd_Dodanie { get; set; }

    public DateTime? pd_Modyfikacja { get; set; }

    /// <summary>
    /// Every flag here is a nullable bool, so readers must handle null as a state separate from
    /// false.
    /// </summary>
    public bool? pd_Aktywne { get; set; }

    public bool? pd_Required { get; set; }

    public int? pd_ResType { get; set; }

    public bool? pd_RequiredForProduct { get; set; }

    public bool? pd_VariantsAllowed { get; set; }

    public bool? pd_VariantsEqual { get; set; }

    /// <summary>
    /// These two ids are strings of up to 50 characters, not numeric keys.
    /// </summary>
    [StringLength(50)]
    public string pd_AmbiguousValueId { get; set; }

    [StringLength(50)]
    public string pd_DependsOnParameterId { get; set; }

    public bool? pd_DescribesProduct { get; set; }

    public bool? pd_CustomValuesEnabled { get; set; }

    public virtual sklepy sklepy { get; set; }

    public virtual ICollection<allegro_pola_dodatkowe_wartosci> allegro_pola_dodatkowe_wartosci { get; set; } = new HashSet<allegro_pola_dodatkowe_wartosci>();
}
