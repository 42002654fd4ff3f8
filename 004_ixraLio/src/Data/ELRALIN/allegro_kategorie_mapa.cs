/*
 * Maps a row binding a category, shop and map value to an optional allegro_cenniki and
 * allegro_szablony, with akm_PoziomCenowy and akm_KupTeraz strings of up to 50 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

public class allegro_kategorie_mapa
{
    /// <summary>
    /// akm_Kategoria, akm_Sklep and akm_Mapa form a three-part primary key supplied by the caller,
    /// allowing one row per combination.
    /// </summary>
    [Key]
    [Column(Order = 0)]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int akm_Kategoria { get; set; }

    [Key]
    [Column(Order = 1)]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int akm_Sklep { get; set; }

    [Key]
    [Column(Order = 2)]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int akm_Mapa { get; set; }

    public long? akm_Cennik { get; set; }

    public long? akm_Szablon { get; set; }

    [StringLength(50)]
    public string akm_PoziomCenowy { get; set; }

    [StringLength(50)]
    public string akm_KupTeraz { get; set; }

    public virtual allegro_cenniki allegro_cenniki { get; set; }

    public virtual allegro_szablony allegro_szablony { get; set; }
}
