using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table allegro_produkty_kategorie, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.allegro_produkty_kategorie).
    [Table("allegro_produkty_kategorie")]
    public partial class allegro_produkty_kategorie
    {
        [Key]
        public long aprokat_Id { get; set; }
        public int? aprokat_Sklep { get; set; }
        public int? aprokat_Kategoria { get; set; }
        public int? aprokat_Produkt { get; set; }
        public virtual allegro_produkty_kategorie allegro_produkty_kategorie1 { get; set; }
        public virtual allegro_produkty_kategorie allegro_produkty_kategorie2 { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
