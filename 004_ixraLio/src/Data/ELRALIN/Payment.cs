/*
 * Maps the Payments table of payment method names for sklepy rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

[Table("Payments")]
public class Payment
{
    [Key]
    public int payment_Id { get; set; }

    /// <summary>
    /// payment_Name and payment_Setting together form the unique index IX_payment_Name_Setting, so
    /// a name repeats only across different settings.
    /// </summary>
    [Index("IX_payment_Name_Setting", IsUnique = true, Order = 1)]
    [StringLength(255)]
    public string payment_Name { get; set; }

    [Index("IX_payment_Name_Setting", IsUnique = true, Order = 2)]
    [ForeignKey("Sklepy")]
    public int? payment_Setting { get; set; }

    public virtual sklepy Sklepy { get; set; }
}
