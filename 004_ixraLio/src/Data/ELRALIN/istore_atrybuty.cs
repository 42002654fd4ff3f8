/*
 * Holds a named attribute per store with an external id and its set of istore_atrybuty_wartosci
 * values, plus two navigations to other istore_atrybuty rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Data.ELRALIN
{
    public class istore_atrybuty
    {
        public istore_atrybuty()
        {
            // Creates the set up front, so values can be added to a new attribute without a null
            // check.
            this.istore_atrybuty_wartosci = new HashSet<istore_atrybuty_wartosci>();
        }

        [Key]
        public long iatr_Id { get; set; }

        [StringLength(255)]
        public string iatr_Nazwa { get; set; }

        public int? iatr_Sklep { get; set; }

        public int? iatr_ObceId { get; set; }

        public virtual istore_atrybuty istore_atrybuty1 { get; set; }

        public virtual istore_atrybuty istore_atrybuty2 { get; set; }

        public virtual sklepy sklepy { get; set; }

        public virtual ICollection<istore_atrybuty_wartosci> istore_atrybuty_wartosci { get; set; }
    }
}
