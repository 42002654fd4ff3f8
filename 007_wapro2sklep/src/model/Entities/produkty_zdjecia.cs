using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table produkty_Zdjecia, as the emow2s context maps it (columns as in ixraLio.DataNew.produkty_zdjecia).
    [Table("produkty_Zdjecia")]
    public partial class produkty_zdjecia
    {
        [Key]
        public long pz_Id { get; set; }
        public long pz_Produkt { get; set; }
        public bool pz_Domyslne { get; set; }
        public DateTime pz_Data { get; set; }
        [StringLength(255)]
        public string pz_Plik { get; set; }
        [StringLength(32)]
        public string pz_SK { get; set; }
        public int pz_Dystrybutor { get; set; }
        public int pz_Atrybut { get; set; }
        public int pz_Sklep { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
