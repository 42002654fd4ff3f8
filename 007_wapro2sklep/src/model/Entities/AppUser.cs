using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table AppUsers, as the emow2s context maps it (columns as in ixraLio.Parcel.model.AppUser).
    [Table("AppUsers")]
    public partial class AppUser
    {
        [Key]
        public Guid Id { get; set; }
        [EmailAddress]
        [Required]
        [MaxLength(255)]
        [Index(IsUnique = true)]            // unikalny login/email
        public string UserName { get; set; }
        public string Pwd { get; set; }
        public bool IsAdmin { get; set; }
        public int FlagID { get; set; }
        [MaxLength(150)]
        public string ComputerId { get; set; }
        [MaxLength(150)]
        public string Printer { get; set; }
        public int TypePrinter { get; set; }
        public bool IsAddressEditable { get; set; }
    }
}
