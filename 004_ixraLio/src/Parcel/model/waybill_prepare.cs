/*
 * Stores delivery, package and item data as JSON text per order, plus a package id, package text
 * and the time it was added.
 */
namespace ixraLio.Parcel.model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("waybill_prepares")]
    public class waybill_prepare
    {
        /// <summary>
        /// The key is not generated by the database, so every insert must set OrderId itself, and a
        /// repeated OrderId is rejected as a duplicate key.
        /// </summary>
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public int OrderId { get; set; }
        public string DeliveryJSON { get; set; }
        public string PackageJSON { get; set; }
        public string ItemsJSON { get; set; }
        public Nullable<int> PackageId { get; set; }
        public string Package { get; set; }
        public Nullable<System.DateTime> AddDate { get; set; }
    }
}
