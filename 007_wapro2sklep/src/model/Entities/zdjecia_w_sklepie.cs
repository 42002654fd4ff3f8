using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table zdjecia_w_sklepie, as the emow2s context maps it (columns as in ixraLio.DataNew.zdjecia_wsklepie).
    [Table("zdjecia_w_sklepie")]
    public partial class zdjecia_w_sklepie
    {
        [Key]
        public Int64 zws_Id { get; set; }
        public int zws_IdUstawienia { get; set; }
        public Int64 zws_IdSklepu { get; set; }
        [StringLength(255)]
        public string zws_md5 { get; set; }
        public int zws_IdProduktu { get; set; }
        [StringLength(255)]
        public string zws_SKU { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
