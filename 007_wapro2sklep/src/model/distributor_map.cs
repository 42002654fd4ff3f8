/*
 * Entity Framework entity for a distributor: its name, tax id and an enable flag, plus an optional
 * shop link through dist_Shop, which backs the Sklepy navigation property.
 */
namespace wapro2sklep.model
{
    public class distributor_map
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int dist_Id { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string dist_Name { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string dist_TaxID { get; set; }

        public bool dist_Enable { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("Sklepy")]
        public int? dist_Shop { get; set; }

        public virtual sklepy Sklepy { get; set; }
    }
}
