/*
 * Maps a dystrybutor_order row that stores payment, delivery and address strings, each capped at
 * 50 characters, for an optional pairing of sl_dystrybutor and sklepy.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

public class dystrybutor_order
{
    [Key]
    public int dorder_Id { get; set; }

    /// <summary>
    /// The ForeignKey attributes name the navigations below, binding dorder_Distributor to
    /// sl_dystrybutor and dorder_Sklep to sklepy.
    /// </summary>
    [ForeignKey("sl_dystrybutor")]
    public int? dorder_Distributor { get; set; }

    [ForeignKey("sklepy")]
    public int? dorder_Sklep { get; set; }

    [StringLength(50)]
    public string dorder_Payment { get; set; }

    [StringLength(50)]
    public string dorder_Delivery { get; set; }

    [StringLength(50)]
    public string dorder_Address { get; set; }

    public virtual sl_dystrybutor sl_dystrybutor { get; set; }

    public virtual sklepy sklepy { get; set; }
}
