using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table cechy, as the emow2s context maps it.
    [Table("cechy")]
    public partial class cechy
    {
        [Key]
        public int c_Id { get; set; }
        public string c_Nazwa { get; set; }
        public string c_Grupa { get; set; }
        public int? c_Sklep { get; set; }
        public virtual ICollection<cechy_produkty> cechy_produkty { get; set; } = new HashSet<cechy_produkty>();
        public virtual ICollection<cechy_wartosci> cechy_wartosci { get; set; } = new HashSet<cechy_wartosci>();
    }
}
