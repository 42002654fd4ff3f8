/*
 * Defines an Entity Framework entity for a delivery configuration in the Deliveries table, plus a
 * lighter view model carrying its id, name, setting, shipping and template. Delivery reaches a
 * shop settings row and a Shipping through nullable foreign keys, each paired with a navigation
 * property.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ixraLio.Parcel.model;

namespace  ixraLio.Parcel.model
{
    [Table("Deliveries")]
    public class Delivery
    {
        [Key]
        public int delivery_Id { get; set; }
        [StringLength(100)]
        public string delivery_Name { get; set; }
        /// <summary>
        /// Names the Sklepy navigation property, so this nullable column holds that row's key.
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

        public bool delivery_PaymentOnDelivery { get; set; }
        public bool delivery_ShipmentInsurance { get; set; }
        /// <summary>
        /// Weight and dimensions are nullable, so any of them may be left unset.
        /// </summary>
        public decimal? delivery_ShipmentWeight { get; set; }
        public decimal? delivery_ShipmentHeight { get; set; }  // wysokość (h)
        public decimal? delivery_ShipmentWidth { get; set; }   // szerokość (w)
        public decimal? delivery_ShipmentDepth { get; set; }   // długość (l)
        /// <summary>
        /// New instances start at 0 rather than null.
        /// </summary>
        public int? delivery_Template { get; set; } = 0;           // KOD template
        public string delivery_AddServices { get; set; } = string.Empty;
        [StringLength(50)]
        public string delivery_Printer { get; set; }
        public int delivery_PackageSize { get; set; }
        /// <summary>
        /// Pairs with the Shipping navigation property below; null means no shipping is linked.
        /// </summary>
        [ForeignKey("Shipping")]
        public int? delivery_Shipping { get; set; }
        public int? delivery_Label { get; set; } = 0;   // 0 - ZPL, 1- PNG

        public int delivery_TypePrinter { get; set; }
        public virtual sklepy Sklepy { get; set; }
        public virtual Shipping Shipping { get; set; }
    }
    public class DeliveryViewModel
    {
        [Key]
        public int delivery_Id { get; set; }
        [StringLength(100)]
        public string delivery_Name { get; set; }
        public int? delivery_Setting { get; set; }
        public int? delivery_Shipping { get; set; }
        public int? delivery_Template { get; set; } = 0;      
        /// <summary>
        /// Defaults to the text "Edycja" and has no counterpart column in Delivery.
        /// </summary>
        public string Edit { get; set; } = "Edycja";           
    }
}
