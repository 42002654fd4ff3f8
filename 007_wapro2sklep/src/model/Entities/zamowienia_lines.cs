using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table zamowienia_lines, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.zamowienia_lines).
    [Table("zamowienia_lines")]
    public partial class zamowienia_lines
    {
        [Key]
        public int lzl_Id { get; set; }
        [ForeignKey("zamowienia")]
        public Nullable<long> lzl_Document { get; set; }
        public long lzl_Product { get; set; }
        public string lzl_SKU { get; set; }
        public decimal lzl_Qty { get; set; }
        public decimal lzl_Price { get; set; }
        public bool lzl_Remove { get; set; }
        public Nullable<int> lzl_Distributor { get; set; }
        public string lzl_Unit { get; set; }
        public virtual zamowienia zamowienia { get; set; }
    }
}
