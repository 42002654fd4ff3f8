/*
 * Entity holding a named entry of up to 50 characters, linked to optional kategorie and sklepy
 * rows. It has no Table attribute, so its table name comes from context conventions or
 * configuration.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class marza_szablon
    {
        [Key]
        public int szm_Id { get; set; }
        [StringLength(50)]
        public string szm_Nazwa { get; set; }
        public Nullable<int> szm_Kategoria { get; set; }
        public Nullable<int> szm_Sklep { get; set; }

        public virtual kategorie kategorie { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
