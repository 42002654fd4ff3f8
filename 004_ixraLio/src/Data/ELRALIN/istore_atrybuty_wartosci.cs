/*
 * Holds one value of up to 255 characters for an attribute, keyed by a long id, with an external
 * id and two navigations to other value rows.
 */
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Data.ELRALIN
{
    public class istore_atrybuty_wartosci
    {
        [Key]
        public long iatrw_Id { get; set; }

        public long? iatrw_Atrybut { get; set; }

        [StringLength(255)]
        public string iatrw_Wartosc { get; set; }

        public int? iatrw_ObceId { get; set; }

        public virtual istore_atrybuty istore_atrybuty { get; set; }

        public virtual istore_atrybuty_wartosci istore_atrybuty_wartosci1 { get; set; }

        public virtual istore_atrybuty_wartosci istore_atrybuty_wartosci2 { get; set; }
    }
}
