using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table Shippings, as the emow2s context maps it (columns as in ixraLio.Parcel.model.Shipping).
    [Table("Shippings")]
    public partial class Shipping
    {
        [Key]
        public int Id { get; set; }
        [StringLength(50)]
        public string Name { get; set; }
        public Nullable<bool> Active { get; set; }
        public Nullable<int> TypeShipping { get; set; }
        public int Flag { get; set; }
        public int ShippingERP { get; set; }
        [ForeignKey("sklepy")]
        public int Settings { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
