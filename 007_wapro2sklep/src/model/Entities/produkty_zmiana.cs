using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table produkty_zmiana, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.produkty_zmiana).
    [Table("produkty_zmiana")]
    public partial class produkty_zmiana
    {
        [Key]
        public long pcz_Id { get; set; }
        public Nullable<long> pcz_Produkt { get; set; }
        public Nullable<int> pcz_Dystrybutor { get; set; }
        public Nullable<long> pcz_CenaId { get; set; }
        public Nullable<System.DateTime> pcz_Data { get; set; }
        [StringLength(64)]
        public string pcz_Paczka { get; set; }
        public Nullable<bool> pcz_MetodaDokladna { get; set; }
        public Nullable<bool> pcz_Ukryj { get; set; }
    }
}
