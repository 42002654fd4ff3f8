using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table additional_field, as the emow2s context maps it.
    [Table("additional_field")]
    public partial class additional_field
    {
        [Key]
        public int af_Id { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
