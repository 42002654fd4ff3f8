using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table sl_czas_realizacji, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.sl_czas_realizacji).
    [Table("sl_czas_realizacji")]
    public partial class sl_czas_realizacji
    {
        [Key]
        public int scr_Id { get; set; }
        public Nullable<int> scr_Sklep { get; set; }
        public Nullable<int> scr_SklepId { get; set; }
        [StringLength(255)]
        public string scr_Nazwa { get; set; }
        [StringLength(100)]
        public string scr_SKU { get; set; }
        // Columns that w_produkty.ZaladujStany selects from the ERP database's sl_czas_realizacji:
        // the delivery time (czas_realizacji.czasr_ID) an assignment points at, and 1 when the row
        // is this shop's.
        public string slcz_CzasRealizacjiId { get; set; }
        public int slcz_CzasPrzypisanieId { get; set; }
        public int slcz_Sklep { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
