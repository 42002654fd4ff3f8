using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table ShopStateMap, as the emow2s context maps it.
    [Table("ShopStateMap")]
    public partial class ShopStateMap
    {
        [Key]
        public int ssm_Id { get; set; }
        public int? ssm_Setting { get; set; }
        public int? ssm_Type { get; set; }
        public int ssm_StateIn { get; set; }
        public int ssm_StateOut { get; set; }
    }
}
