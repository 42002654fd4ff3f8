/*
 * Maps a delivery method configured for a sklepy row. It carries shop code, tax and payment
 * labels, template and label numbers, payment-on-delivery and insurance switches, a printer name,
 * package size and shipment weight and dimensions.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

public class Delivery
{
    [Key]
    public int delivery_Id { get; set; }

    [StringLength(100)]
    public string delivery_Name { get; set; }

    /// <summary>
    /// delivery_Setting is the foreign key behind the Sklepy navigation; a null value leaves the
    /// delivery without a shop.
    /// </summary>
    [ForeignKey("Sklepy")]
    public int? delivery_Setting { get; set; }

    [StringLength(255)]
    public string delivery_SKU { get; set; }

    [StringLength(50)]
    public string delivery_ShopCode { get; set; }

    [StringLength(50)]
    public string delivery_TAX { get; set; }

    [StringLength(50)]
    public string delivery_Payment { get; set; }

    /// <summary>
    /// Template and Label are nullable but start at 0, so a freshly built entity saves 0 rather
    /// than NULL unless set to null explicitly.
    /// </summary>
    public int? delivery_Template { get; set; } = 0;

    public int? delivery_Label { get; set; } = 0;

    public bool delivery_PaymentOnDelivery { get; set; }

    public bool delivery_ShipmentInsurance { get; set; }

    /// <summary>
    /// Weight and the three dimensions are nullable decimals, so each may be left unknown
    /// independently.
    /// </summary>
    public decimal? delivery_ShipmentWeight { get; set; }

    public decimal? delivery_ShipmentHeight { get; set; }

    public decimal? delivery_ShipmentWidth { get; set; }

    public decimal? delivery_ShipmentDepth { get; set; }

    [StringLength(50)]
    public string delivery_Printer { get; set; }

    public int delivery_PackageSize { get; set; }

    public virtual sklepy Sklepy { get; set; } = null!;

}
