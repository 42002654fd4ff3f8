/*
 * Defines an entity for users in the AppUsers table, keyed by a Guid, holding an administrator
 * flag, a computer id, printer settings and a flag for address editing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ixraLio.Parcel.model;


namespace ixraLio.Parcel.model
{
    [Table("AppUsers")]
    public class AppUser
    {
        [Key]
        public Guid Id { get; set; }        // GUID jako PK

        /// <summary>
        /// UserName is required, must be a valid e-mail address of at most 255 characters, and is
        /// kept unique by an index.
        /// </summary>
        [EmailAddress]
        [Required]
        [MaxLength(255)]
        [Index(IsUnique = true)]            // unikalny login/email
        public string UserName { get; set; }

        public string Pwd { get; set; }

        public bool IsAdmin { get; set; }

        public int FlagID {  get; set; }

        [MaxLength(150)]
        public string ComputerId {  get; set; }

        [MaxLength(150)]
        public string Printer { get; set; }

        public int TypePrinter { get; set; }

        public bool IsAddressEditable { get; set; }
    }
}
