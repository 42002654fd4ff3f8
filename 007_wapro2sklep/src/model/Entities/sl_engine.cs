using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table sl_engine, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.sl_engine).
    [Table("sl_engine")]
    public partial class sl_engine
    {
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public int en_Id { get; set; }
        [StringLength(50)]
        public string en_Nazwa { get; set; }
    }
}
