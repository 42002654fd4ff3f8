using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table allegro_koszt, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.allegro_koszt).
    [Table("allegro_koszt")]
    public partial class allegro_koszt
    {
        [Key]
        public int ak_Id { get; set; }
        [StringLength(50)]
        public string ak_Nazwa { get; set; }
        [Column(TypeName = "money")]
        public decimal? ak_Od { get; set; }
        [Column(TypeName = "money")]
        public decimal? ak_Do { get; set; }
        [Column(TypeName = "money")]
        public decimal? ak_Koszt { get; set; }
    }
}
