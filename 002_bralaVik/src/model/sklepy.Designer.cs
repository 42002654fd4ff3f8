namespace bralaVik.model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;

    [Table("sklepy")]
    public class sklepy
    {
        [Key]public int s_Id { get; set; }
        [StringLength(50)]       public string s_Nazwa { get; set; }
        public bool? s_Default { get; set; }
        [StringLength(255)]     public string s_Webserwis { get; set; }
        public int? s_IdFirmy { get; set; }

        [StringLength(50)]
        public string s_NazwaFirmy { get; set; }

    }
}
