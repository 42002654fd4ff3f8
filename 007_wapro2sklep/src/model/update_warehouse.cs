/*
 * Entity Framework entity keeping a decimal upd_Stan and an upd_Update time for each upd_SKU,
 * upd_Magazyn and upd_Sklep combination.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace wapro2sklep.model
{
    public partial class update_warehouse
    {
        [Key]
        public int upd_Id { get; set; }

        /// <summary>
        /// Orders 1 to 3 of IX_update_warehouse build one unique composite index, so the database
        /// rejects a duplicate triple.
        /// </summary>
        [Index("IX_update_warehouse", 1, IsUnique = true)]
        [MaxLength(50)]
        public string upd_SKU { get; set; }

        [Index("IX_update_warehouse", 2, IsUnique = true)]
        public int upd_Magazyn { get; set; }

        public decimal upd_Stan { get; set; }

        public DateTime upd_Update { get; set; }

        [ForeignKey("Sklepy")]
        [Index("IX_update_warehouse", 3, IsUnique = true)]
        public int? upd_Sklep { get; set; }

        public virtual sklepy Sklepy { get; set; }
    }
}
