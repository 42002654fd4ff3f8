/*
 * Maps the Payments_Map table, pairing an sl_payment row through pmap_Dist with a Payment row
 * through pmap_Shop; either side may be null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

[Table("Payments_Map")]
public class Payments_Map
{
    [Key]
    public int pmap_Id { get; set; }

    [ForeignKey("sl_payment")]
    public int? pmap_Dist { get; set; }

    [ForeignKey("Payment")]
    public int? pmap_Shop { get; set; }

    public virtual sl_payment sl_payment { get; set; }

    public virtual Payment Payment { get; set; }
}
