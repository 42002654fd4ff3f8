using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table AppMenu, as the emow2s context maps it: one entry of
    // the main menu, keyed by the hash of the menu item's name (Form1.MakeMenu).
    [Table("AppMenu")]
    public partial class AppMenu
    {
        [Key]
        [StringLength(255)]
        public string Id { get; set; }
        [StringLength(255)]
        public string Name { get; set; }
        [StringLength(255)]
        public string Parent { get; set; }
        public bool IsNewMenu { get; set; }
    }
}
