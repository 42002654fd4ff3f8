namespace allegro_api.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// A shop of the program's own database, as the Allegro rows name it.
    /// </summary>
    [Table("sklepy")]
    public class sklepy
    {
        [Key]
        public int s_Id { get; set; }

        [StringLength(50)]
        public string s_Nazwa { get; set; }
    }
}
