/*
 * Defines an entity in the DeliveryUsers table that ties a computer id and a print id to an
 * optional AppUser and an optional Delivery through nullable keys.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace ixraLio.Parcel.model
{
    [Table("DeliveryUsers")]
    public class DeliveryUser
    {
        [Key]
        public int Id { get; set; }

        [StringLength(100)]
        public string ComputerId { get; set; }

        [StringLength(150)]
        public string PrintId { get; set; }

        /// <summary>
        /// A Guid, matching AppUser's key type.
        /// </summary>
        [ForeignKey("AppUser")]
        public Guid? UserId { get; set; }
        [ForeignKey("Delivery")]
        public int? DeliveryId { get; set; }
        public virtual Delivery Delivery { get; set; }
        public virtual AppUser AppUser { get; set; }
    }
}
