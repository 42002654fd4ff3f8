/*
 * Entity Framework entity for the Tag table, holding a Name of at most 100 characters and an int
 * TagID separate from the Id key.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Spatial;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;


namespace wapro2sklep.model
{
    [Table("Tag")]
    public partial class Tag
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int Id { get; set; }

        [MaxLength(100)]
        public string Name { get; set; }

        /// <summary>
        /// Nullable, so a tag may exist without any sklepy row.
        /// </summary>
        [ForeignKey("sklepy")]
        public int? Setting { get; set; }

        public int TagID { get; set; }

        public virtual sklepy sklepy { get; set; }
    }
}
