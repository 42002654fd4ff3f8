using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table sl_cechy, as the emow2s context maps it.
    [Table("sl_cechy")]
    public partial class sl_cechy
    {
        [Key]
        public int slc_Id { get; set; }
        public bool? slc_Eksport { get; set; }
        public bool? slc_IsText { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
