/*
 * Maps one cached row of the CacheShop table. Each row holds a Json payload with its name, SKU,
 * parent links and extra information, and is tied to a sklepy row through Settings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

[Table("CacheShop")]
public class CacheShop
{
    [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public long Id { get; set; }

    /// <summary>
    /// Settings, Typ and ShopId are positions 1, 3 and 2 of the unique index IX_CacheShop, so a
    /// given ShopId and Typ pair is stored once per Settings value.
    /// </summary>
    [ForeignKey("sklepy")]
    [Index("IX_CacheShop", 1, IsUnique = true)]
    public int? Settings { get; set; }

    [Index("IX_CacheShop", 3, IsUnique = true)]
    public long? ShopId { get; set; }

    [MaxLength(255)]
    public string Name { get; set; } = null!;

    [MaxLength(255)]
    public string SKU { get; set; } = null!;

    public long? ParentId { get; set; }

    [Index("IX_CacheShop", 2, IsUnique = true)]
    public int Typ { get; set; }

    [MaxLength(255)]
    public string AdditionalInformation { get; set; } = null!;

    public string Json { get; set; } = null!;

    /// <summary>
    /// ParentSKU starts as an empty string rather than null, so a new row without a parent still
    /// satisfies a non-null column.
    /// </summary>
    [MaxLength(255)]
    public string ParentSKU { get; set; } = string.Empty;

    /// <summary>
    /// The initializer runs when the object is constructed, so a new entity carries local time from
    /// creation, not from save; loaded rows keep their stored value.
    /// </summary>
    public DateTime? Updated { get; set; } = DateTime.Now;

    public virtual sklepy sklepy { get; set; } = null!;
}
