using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table sklepy_ustawienia, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.sklepy_ustawienia).
    [Table("sklepy_ustawienia")]
    public partial class sklepy_ustawienia
    {
        [Key]
        public int su_Id { get; set; }
        public Nullable<int> su_Sklep { get; set; }
        [StringLength(255)]
        public string su_Name { get; set; }
        [StringLength(255)]
        public string su_Path { get; set; }
        public string su_Value { get; set; }
        [StringLength(200)]
        public string su_DisplayName { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
