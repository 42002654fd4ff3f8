using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table additional_field, as the emow2s context maps it: an
    // additional field of the shop's documents (addf_ShopId, its key in the shop), whether it is
    // exported and which own field of the ERP it fills.
    [Table("additional_field")]
    public partial class additional_field
    {
        [Key]
        public int addf_Id { get; set; }
        [ForeignKey("sklepy")]
        public int? addf_Sklep { get; set; }
        [StringLength(255)]
        public string addf_ShopId { get; set; }
        [StringLength(255)]
        public string addf_Name { get; set; }
        [StringLength(50)]
        public string addf_Type { get; set; }
        public int addf_EmoType { get; set; }
        public bool addf_Export { get; set; }
        [StringLength(255)]
        public string addf_PoleWlasne { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
