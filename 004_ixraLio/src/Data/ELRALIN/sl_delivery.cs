/*
 * Holds a delivery name and code of up to 50 characters each, optionally tied to a distributor
 * through the sl_dystrybutor navigation named in the attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class sl_delivery
    {
        [Key]
        public int delivery_Id { get; set; }

        [StringLength(50)]
        public string delivery_Name { get; set; }

        [StringLength(50)]
        public string delivery_Code { get; set; }

        [ForeignKey("sl_dystrybutor")]
        public int? delivery_Distributor { get; set; }

        public virtual sl_dystrybutor sl_dystrybutor { get; set; }

    }
}
