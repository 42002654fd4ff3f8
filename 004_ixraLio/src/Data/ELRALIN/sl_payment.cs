/*
 * Holds a payment name and code of up to 50 characters each, optionally tied to a distributor
 * through the sl_dystrybutor navigation named in the attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class sl_payment
    {
        [Key]
        public int pay_Id { get; set; }

        [StringLength(50)]
        public string pay_Name { get; set; }

        [StringLength(50)]
        public string pay_Code { get; set; }

        [ForeignKey("sl_dystrybutor")]
        public int? pay_Distributor { get; set; }

        public virtual sl_dystrybutor sl_dystrybutor { get; set; }

    }
}
