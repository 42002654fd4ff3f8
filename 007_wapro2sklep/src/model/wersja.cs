/*
 * Entity Framework entity for the wersja table, holding a w_Wersja string of at most 15 characters
 * and an optional w_DataAktualizacji timestamp.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Spatial;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;


namespace wapro2sklep.model
{
    [Table("wersja")]
    public partial class wersja
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int w_Id { get; set; }

        [StringLength(15)]
        public string w_Wersja { get; set; }

        public DateTime? w_DataAktualizacji { get; set; }
    }
}
