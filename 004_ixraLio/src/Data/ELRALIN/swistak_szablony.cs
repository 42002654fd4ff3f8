/*
 * Entity of a listing template: a required name of up to 255 characters, plus the category map
 * rows that point at it through a virtual collection.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Data.ELRALIN
{
    /// <summary>
    /// A listing template that swistak_kategorie_mapa.skm_Szablon points at.
    /// </summary>
    public class swistak_szablony
    {
        public swistak_szablony()
        {
            // Starts as an empty set, so map rows can be added to a new template before anything
            // is loaded.
            this.swistak_kategorie_mapa = new HashSet<swistak_kategorie_mapa>();
        }

        [Key]
        public long sz_Id { get; set; }
        [Required]
        [StringLength(255)]
        public string sz_Nazwa { get; set; }
        public virtual ICollection<swistak_kategorie_mapa> swistak_kategorie_mapa { get; set; }
    }
}
