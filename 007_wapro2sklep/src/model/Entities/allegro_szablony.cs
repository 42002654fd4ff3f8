/*
 * Holds one template: a required name, a long text value in sz_Wartosc and three optional
 * settings. Category-map rows and auction links hang under it through two collections, and each
 * auction link points back through its own allegro_szablony navigation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table allegro_szablony, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.allegro_szablony).
    [Table("allegro_szablony")]
    public partial class allegro_szablony
    {
        [Key]
        public long sz_Id { get; set; }
        [Required]
        [StringLength(255)]
        public string sz_Nazwa { get; set; }
        /// <summary>
        /// The text column type has no 255-character limit, unlike the name.
        /// </summary>
        [Column(TypeName = "text")]
        public string sz_Wartosc { get; set; }
        public bool? sz_Produkty { get; set; }
        public int? sz_Rzedy { get; set; }
        public int? sz_Szerokosc { get; set; }
        public virtual ICollection<allegro_kategorie_mapa> allegro_kategorie_mapa { get; set; } = new HashSet<allegro_kategorie_mapa>();
        public virtual ICollection<allegro_szablony_aukcje> allegro_szablony_aukcje { get; set; } = new HashSet<allegro_szablony_aukcje>();
    }
}
