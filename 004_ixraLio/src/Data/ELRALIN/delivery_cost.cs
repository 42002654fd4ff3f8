/*
 * Maps the delivery_costs table. Each row gives a kd_Price for the band from kd_From to kd_To,
 * scoped to an optional sklepy row and an optional sl_dystrybutor.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

[Table("delivery_costs")]
public class delivery_cost
{
    [Key]
    public int kd_Id { get; set; }

    [ForeignKey("sklepy")]
    public int? kd_Sklep { get; set; }

    [ForeignKey("Distributor")]
    public int? kd_Distributor { get; set; }

    /// <summary>
    /// kd_From, kd_To and kd_Price are non-nullable decimals, so every row must carry all three.
    /// </summary>
    public decimal kd_From { get; set; }

    public decimal kd_To { get; set; }

    public decimal kd_Price { get; set; }

    public virtual sklepy sklepy { get; set; }

    public virtual sl_dystrybutor Distributor { get; set; }
}
