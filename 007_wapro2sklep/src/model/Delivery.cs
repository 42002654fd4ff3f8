/*
 * Entity Framework entities for delivery methods. Delivery holds one delivery option's settings
 * (SKU, tax, payment, parcel size and dimensions, printer and label choices) and may link to a
 * shop (sklepy) and a Shipping record. DeliveryMap pairs a shop-side SKU with an ERP-side SKU for
 * a Delivery, optionally per marketplace. DeliveryUser ties a computer and print identifier, and
 * optionally an AppUser, to a Delivery.
 */
using System;

namespace wapro2sklep.model
{
    public class Delivery
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int delivery_Id { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string delivery_Name { get; set; }

        /// <summary>
        /// On a scalar property, ForeignKey names the navigation property (Sklepy) that this key
        /// backs. Being int?, a Delivery may belong to no shop.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("Sklepy")]
        public int? delivery_Setting { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string delivery_SKU { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string delivery_ShopCode { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string delivery_TAX { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string delivery_Payment { get; set; }

        public int? delivery_Template { get; set; }

        public bool delivery_PaymentOnDelivery { get; set; }

        public bool delivery_ShipmentInsurance { get; set; }

        /// <summary>
        /// Weight and the three dimensions are nullable, so each can be left unset independently of
        /// the others.
        /// </summary>
        public decimal? delivery_ShipmentWeight { get; set; }

        public decimal? delivery_ShipmentHeight { get; set; }

        public decimal? delivery_ShipmentWidth { get; set; }

        public decimal? delivery_ShipmentDepth { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string delivery_Printer { get; set; }

        public int? delivery_Label { get; set; }

        /// <summary>
        /// Non-nullable, so the column is required and an unset value is stored as 0.
        /// </summary>
        public int delivery_PackageSize { get; set; }

        public string delivery_AddServices { get; set; }

        /// <summary>
        /// Backs the Shipping navigation property below; null leaves the delivery without a
        /// shipping record.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("Shipping")]
        public int? delivery_Shipping { get; set; }

        public int delivery_TypePrinter { get; set; }

        /// <summary>The delivery's price, by which sklep_invoice tells a delivery line of an invoice.</summary>
        public decimal? delivery_Price { get; set; }

        public virtual sklepy Sklepy { get; set; }

        public virtual model.Shipping Shipping { get; set; }

        /// <summary>
        /// New instances start with 0 instead of null in the nullable Template and Label columns,
        /// and with an empty AddServices string instead of null.
        /// </summary>
        public Delivery()
        {
            delivery_Template = 0;
            delivery_Label = 0;
            delivery_AddServices = string.Empty;
        }
    }

    /// <summary>
    /// Table overrides the table name Entity Framework would otherwise derive from the class name.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("DeliveryMaps")]
    public class DeliveryMap
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int dm_Id { get; set; }

        /// <summary>
        /// Nullable, so a mapping row can exist before it is attached to a Delivery.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("Delivery")]
        public int? dm_Delivery { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string dm_ShopSKU { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string dm_ErpSKU { get; set; }

        /// <summary>
        /// Null when the SKU pair is not tied to a particular marketplace.
        /// </summary>
        public int? dm_MarketPlaceId { get; set; }

        public virtual Delivery Delivery { get; set; }
    }

    [System.ComponentModel.DataAnnotations.Schema.Table("DeliveryUsers")]
    public class DeliveryUser
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int Id { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string ComputerId { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(150)]
        public string PrintId { get; set; }

        /// <summary>
        /// Backs the AppUser navigation property; a Guid key, nullable so the row may name no user.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("AppUser")]
        public Guid? UserId { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("Delivery")]
        public int? DeliveryId { get; set; }

        public virtual Delivery Delivery { get; set; }
        public virtual AppUser AppUser { get; set; }
    }
}
