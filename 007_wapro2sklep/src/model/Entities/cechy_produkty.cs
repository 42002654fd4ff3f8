using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table cechy_produkty, as the emow2s context maps it.
    [Table("cechy_produkty")]
    public partial class cechy_produkty
    {
        [Key]
        public int cp_Id { get; set; }
        public int? cp_Cecha { get; set; }
        public int? cp_Sklep { get; set; }
        public virtual cechy cechy { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
