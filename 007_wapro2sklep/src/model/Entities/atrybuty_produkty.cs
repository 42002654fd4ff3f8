/*
 * Carries up to four attribute columns and four value columns side by side, numbered with no
 * suffix and then 2, 3 and 4, plus an optional atrw_Subiekt number and the shop the row belongs
 * to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table atrybuty_produkty, as the emow2s context maps it.
    [Table("atrybuty_produkty")]
    public partial class atrybuty_produkty
    {
        [Key]
        public int atrw_Id { get; set; }
        public int? atrw_Subiekt { get; set; }
        /// <summary>
        /// Each of the eight attribute and value columns is held to 255 characters by the same
        /// length rule.
        /// </summary>
        [StringLength(255)]
        public string atrw_Atrybut { get; set; }
        [StringLength(255)]
        public string atrw_Atrybut2 { get; set; }
        [StringLength(255)]
        public string atrw_Atrybut3 { get; set; }
        [StringLength(255)]
        public string atrw_Atrybut4 { get; set; }
        [StringLength(255)]
        public string atrw_Wartosc { get; set; }
        [StringLength(255)]
        public string atrw_Wartosc2 { get; set; }
        [StringLength(255)]
        public string atrw_Wartosc3 { get; set; }
        [StringLength(255)]
        public string atrw_Wartosc4 { get; set; }
        public int? atrw_Sklep { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
