/*
 * Shippings row describing a shipping method; Active and TypeShipping may be null while Flag and
 * ShippingERP always hold a value, and Delivery rows point here without cascading deletes.
 */
namespace ixraLio.Parcel.model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("Shippings")]
    public class Shipping
    {
        [Key]
        public int Id { get; set; }
        [StringLength(50)]
        public string Name { get; set; }
        public Nullable<bool> Active { get; set; }
        public Nullable<int> TypeShipping { get; set; }
        public int Flag { get; set; }
        public int ShippingERP { get; set; }
    }
}
