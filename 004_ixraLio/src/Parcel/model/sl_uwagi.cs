/*
 * Parent of uwagi rows, linked through uwagi.sl_uwagi; with no Table attribute, EF's naming
 * convention picks its table.
 */
namespace ixraLio.Parcel.model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class sl_uwagi
    {
        public sl_uwagi()
        {
            // Starting with an empty set lets callers add uwagi to a new object without a null
            // check.
            this.uwagi = new HashSet<uwagi>();
        }
        [Key]
        public int us_Id { get; set; }
        [StringLength(50)]
        public string us_Nazwa { get; set; }
        [StringLength(250)]
        public string us_Tekst { get; set; }
    
        public virtual ICollection<uwagi> uwagi { get; set; }
    }
}
