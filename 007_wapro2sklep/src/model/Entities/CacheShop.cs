using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table CacheShop, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.CacheShop).
    [Table("CacheShop")]
    public partial class CacheShop
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long Id { get; set; }
        [ForeignKey("sklepy")]
        [Index("IX_CacheShop", 1, IsUnique = true)]
        public int? Settings { get; set; }
        [Index("IX_CacheShop", 3, IsUnique = true)]
        public long? ShopId { get; set; }
        [MaxLength(255)]
        public string Name { get; set; }
        [MaxLength(255)]
        public string SKU { get; set; }
        public long? ParentId { get; set; }
        [Index("IX_CacheShop", 2, IsUnique = true)]
        public int Typ { get; set; }
        [MaxLength(255)]
        public string AdditionalInformation { get; set; }
        public string Json { get; set; }
        [MaxLength(255)]
        public string ParentSKU { get; set; }
        public DateTime? Updated { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
