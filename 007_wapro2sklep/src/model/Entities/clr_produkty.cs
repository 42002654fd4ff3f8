using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table clr_produkty, as the emow2s context maps it.
    [Table("clr_produkty")]
    public partial class clr_produkty
    {
        [Key]
        public int clr_Id { get; set; }
    }
}
